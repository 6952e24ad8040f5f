/*
 * Shows planning progress: each time the page loads it attaches handlers to the App's plan events
 * and starts Engine.Plan with the model's action. Each handler first passes the event to Model,
 * which may change the requested state, and then writes the result to a status line and an
 * accumulating summary. When planning completes, the page enables Next and advances to the next
 * page through Model.PageExit with NextAuto.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.LicenseServer.Setup.UI
{
    public partial class PlanPage : UserControl
    {
        public PlanPage()
        {
            // Loaded is attached before InitializeComponent, so planning starts only once the page
            // is in the visual tree.
            Loaded += PlanPage_Loaded;
            Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");
            InitializeComponent();
        }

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
        /// Plan handlers are attached on every Loaded before planning starts; any earlier
        /// attachment by this page is removed first, so each handler is attached once.
        /// </summary>
        private void PlanPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");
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
            // Planning starts after the handlers are attached, so no plan event is missed.
            Engine.Plan(Model.InstallAction);
        }

        private void App_PlanBegin(object sender, PlanBeginEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_PlanBegin");
            // Model runs first so the engine receives the model's choices before the display is
            // updated.
            Model.OnPlanBegin();
            // Dispatcher.Invoke runs the update on the page's UI thread, which WPF controls
            // require, and waits for it to finish.
            Dispatcher.Invoke(() =>
            {
                StatusTextBlock.Text = Resource.Apply_Begin;
            });
        }

        private void App_PlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            // Logged before Model changes e.State, so the log shows the engine's default state
            // while the summary below shows the chosen one.
            this.Log(LogLevel.Verbose, string.Format("{0} package: {1}, state: {2}", "App_PlanPackageBegin", e.PackageId, e.State));
            Model.OnPlanPackageBegin(e);
            Dispatcher.Invoke(() =>
            {
                // The package's display name comes from the bootstrapper application data rather
                // than the raw package ID.
                var text = string.Format(Resource.Detect_Package_Begin, App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageId)) +
                    " " + string.Format(Resource.Detect_Package_Complete, e.State) + "\r\n";
                StatusTextBlock.Text = text;
                SummaryTextBlock.Text += text;
            });
        }

        private void App_PlanMsiFeature(object sender, PlanMsiFeatureEventArgs e)
        {
            Model.OnPlanMsiFeature(e);
            this.Log(LogLevel.Verbose, "App_PlanMsiFeature feature: " + e.FeatureId + ", state: " + e.State);
            Dispatcher.Invoke(() =>
            {
                var text = string.Format(Resource.Detect_Package_Feature, e.FeatureId, e.State) + "\r\n";
                StatusTextBlock.Text = text;
                SummaryTextBlock.Text += text;
            });
        }

        private void App_PlanPackageComplete(object sender, PlanPackageCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_PlanPackageComplete execute: " + e.Execute);
            Model.OnPlanPackageComplete(e);

            // HasErrors reflects any error recorded so far, not only this package's, and the
            // summary then shows the stored message.
            if (Model.HasErrors)
            {
                Dispatcher.Invoke(() =>
                {
                    var text = Model.ErrorMessage + "\r\n";
                    StatusTextBlock.Text = text;
                    SummaryTextBlock.Text += text;
                });
            }
            else
            {
                Dispatcher.Invoke(() =>
                {
                    var text = string.Format(Resource.Detect_Complete, e.Execute) + "\r\n";
                    StatusTextBlock.Text = text;
                    SummaryTextBlock.Text += text;
                });
            }
        }

        private void App_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_PlanComplete status: " + e.Status);
            Model.OnPlanComplete(e);
            Dispatcher.Invoke(() =>
            {
                var text = string.Format(Resource.Detect_Complete, Model.InstallAction) + "\r\n";
                StatusTextBlock.Text = text;
                SummaryTextBlock.Text += text;
                // Next is enabled for a manual move in case the automatic move below is blocked by
                // a failed check.
                NextButton.IsEnabled = true;
            });
            // NextAuto runs the same checks as Next; in full UI a failed check leaves this page
            // showing.
            Model.PageExit(this, UiStateProcessor.PageExit.NextAuto);
        }

        private void App_PlanRelatedBundle(object sender, PlanRelatedBundleEventArgs e)
        {
            // Related bundles are only logged; their plan state is left unchanged.
            this.Log(LogLevel.Verbose, "App_PlanRelatedBundle bundle: " + e.BundleId + ", state: " + e.State);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");
            // Cancel skips the parameter checks and lets UiStateProcessor choose the page.
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
