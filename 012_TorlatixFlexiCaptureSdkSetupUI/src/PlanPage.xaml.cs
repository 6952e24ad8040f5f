/*
 * Runs the bundle's planning phase and shows its progress. When the page loads it subscribes to
 * the application's plan events and asks the engine to plan the action chosen in the model. Each
 * handler first passes the event to the model, then writes a line to the status text and appends
 * it to the summary through the dispatcher. When planning completes, the Next button is enabled
 * and the model is told to move on by itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    public partial class PlanPage : UserControl
    {
        /// <summary>
        /// Shortcuts to the running application, its engine and its model, read afresh on each
        /// access.
        /// </summary>
        private App App
        {
            get { return App.Current; }
        }

        private Engine Engine
        {
            get { return App.Engine; }
        }

        private Model Model
        {
            get { return App.Model; }
        }

        /// <summary>
        /// Subscriptions and planning happen in Loaded rather than here, so planning starts only
        /// once the page is loaded.
        /// </summary>
        public PlanPage()
        {
            Loaded += PlanPage_Loaded;
            Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

            InitializeComponent();
        }

        private void PlanPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");

            // Handlers are attached on every Loaded; any earlier attachment by this page is
            // removed first, so each plan event is handled once.
            App.PlanBegin -= App_PlanBegin;
            App.PlanPackageBegin -= App_PlanPackageBegin;
            App.PlanMsiFeature -= App_PlanMsiFeature;
            App.PlanPackageComplete -= App_PlanPackageComplete;
            App.PlanComplete -= App_PlanComplete;
            App.PlanRelatedBundle -= App_PlanRelatedBundle;
            App.PlanBegin += App_PlanBegin;
            App.PlanPackageBegin += App_PlanPackageBegin;
            App.PlanMsiFeature += App_PlanMsiFeature;
            App.PlanPackageComplete += App_PlanPackageComplete;
            App.PlanComplete += App_PlanComplete;
            App.PlanRelatedBundle += App_PlanRelatedBundle;

            // The plan events attached above report on this call, so they have to be attached
            // before it or early events would be missed.
            Engine.Plan(Model.InstallAction);
        }


        /// <summary>
        /// The model is updated on the calling thread; only the text change goes through
        /// Dispatcher.Invoke, which blocks until the UI thread has run it.
        /// </summary>
        private void App_PlanBegin(object sender, PlanBeginEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_PlanBegin");

            Model.OnPlanBegin(e);

            Dispatcher.Invoke(
                new Action(() =>
                {
                    StatusTextBlock.Text = Resource.Apply_Begin;
                }));
        }


        private void App_PlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            // Captured before the model handles the event, so the log shows both values when the
            // model changes the state.
            var oldState = e.State;
            Model.OnPlanPackageBegin(e);
            var msg =
                $"App_PlanPackageBegin package: {e.PackageId}, state before: {oldState}  state after: {e.State}";
            this.Log(LogLevel.Verbose, msg);

            Dispatcher.Invoke(
                new Action(() =>
                {
                    // Combines the display name from bundle data with the state left after the
                    // model's handling, ending in CRLF so summary entries stack one per line.
                    var text = string.Format(Resource.Detect_Package_Begin,
                        App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageId)) +
                        " " + string.Format(Resource.Detect_Package_Complete, e.State) + "\r\n";
                    StatusTextBlock.Text = text;
                    SummaryTextBlock.Text += text;
                }));
        }

        private void App_PlanMsiFeature(object sender, PlanMsiFeatureEventArgs e)
        {
            Model.OnPlanMsiFeature(e);
            var msg = "App_PlanMsiFeature feature: " + e.FeatureId + ", state: " + e.State;
            this.Log(LogLevel.Verbose, msg);

            Dispatcher.Invoke(
                new Action(() =>
                {
                    var text =
                        string.Format(Resource.Detect_Package_Feature, e.FeatureId, e.State) + "\r\n";
                    StatusTextBlock.Text = text;
                    SummaryTextBlock.Text += text;
                }));
        }

        private void App_PlanPackageComplete(object sender, PlanPackageCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_PlanPackageComplete execute: " + e.Execute);
            Model.OnPlanPackageComplete(e);

            // When the model reports an error, its message replaces the normal completion line and
            // nothing more is shown for this package.
            if (Model.HasErrors)
            {
                Dispatcher.Invoke(
                    new Action(() =>
                    {
                        var text = Model.ErrorMessage + "\r\n";
                        StatusTextBlock.Text = text;
                        SummaryTextBlock.Text += text;
                    }));

                return;
            }

            Dispatcher.Invoke(
                new Action(() =>
                {
                    var text = string.Format(Resource.Detect_Complete, e.Execute) + "\r\n";
                    StatusTextBlock.Text = text;
                    SummaryTextBlock.Text += text;
                }));
        }

        private void App_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_PlanComplete status: " + e.Status);
            Model.OnPlanComplete(e);

            Dispatcher.Invoke(
                new Action(() =>
                {
                    // Unlike per-package completion, which shows e.Execute, the final line reports
                    // the model's install action.
                    var text = string.Format(Resource.Detect_Complete, Model.InstallAction) + "\r\n";
                    StatusTextBlock.Text = text;
                    SummaryTextBlock.Text += text;
                    NextButton.IsEnabled = true;
                }));

            // Dispatcher.Invoke has returned by now, so the summary and the enabled button are in
            // place before the model leaves the page.
            Model.PageExit(this, UiStateProcessor.PageExit.NextAuto);
        }

        /// <summary>
        /// Related bundles are passed only to the model; nothing is shown on screen.
        /// </summary>
        private void App_PlanRelatedBundle(object sender, PlanRelatedBundleEventArgs e)
        {
            this.Log(LogLevel.Verbose, $"App_PlanRelatedBundle bundle: {e.BundleId}, state: {e.State}");
            Model.OnPlanRelatedBundle(e);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
