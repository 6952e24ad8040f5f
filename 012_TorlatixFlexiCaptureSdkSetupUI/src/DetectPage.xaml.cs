/*
 * Drives the bootstrapper's detection phase and shows its progress. When the page loads it
 * subscribes to the application's detect events and then starts the engine's Detect. Each handler
 * logs the event, passes it to the shared Model where it has a Model handler, and updates two text
 * blocks on the UI thread. The status block holds only the latest message, while the summary block
 * collects every message since detection began. When detection completes, the page enables Next
 * and asks the Model to leave the page automatically.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    /// <summary>
    /// Interaction logic for DetectPage.xaml
    /// </summary>
    public partial class DetectPage : UserControl
    {
        /// <summary>
        /// Handlers are attached before InitializeComponent, so they are in place before the
        /// control can be loaded.
        /// </summary>
        public DetectPage()
        {
            this.Loaded += DetectPage_Loaded;
            this.Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

            InitializeComponent();
        }

        /// <summary>
        /// These shortcuts read App.Current on each access, so they always resolve to the
        /// application object that is current at the moment of the call.
        /// </summary>
        private App App
        {
            get { return App.Current; }
        }

        private Engine Engine
        {
            get { return this.App.Engine; }
        }

        private Model Model
        {
            get { return this.App.Model; }
        }

        /// <summary>
        /// Every detect handler is attached before Engine.Detect is called, so no early event is
        /// raised without a listener.
        /// </summary>
        private void DetectPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "DetectPage_LoadedLoaded");

            this.App.DetectBegin += this.App_DetectBegin;
            this.App.DetectPackageBegin += this.App_DetectPackageBegin;
            this.App.DetectMsiFeature += this.App_DetectMsiFeature;
            this.App.DetectPackageComplete += this.App_DetectPackageComplete;
            this.App.DetectComplete += this.App_DetectComplete;
            this.App.DetectUpdateBegin += this.App_DetectUpdateBegin;
            this.App.DetectUpdate += this.App_DetectUpdate;
            this.App.DetectUpdateComplete += this.App_DetectUpdateComplete;
            this.App.DetectRelatedBundle += this.App_DetectRelatedBundle;
            this.App.DetectRelatedMsiPackage += this.App_DetectRelatedMsiPackage;
            this.Engine.Detect();
        }
        /// <summary>
        /// Detection's first event. If the Model already holds an error message after
        /// OnDetectBegin, the page exits at once through the Next path.
        /// </summary>
        private void App_DetectBegin(object sender, DetectBeginEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_DetectBegin: Installed = " + e.Installed);
            this.Model.OnDetectBegin(e);
            // Dispatcher.Invoke runs the text update synchronously on the thread that owns the
            // controls, because WPF controls may only be changed on that thread.
            this.Dispatcher.Invoke(() =>
            {
                // The summary is assigned here rather than appended, so each detection run starts
                // with a fresh summary.
                string msg = Resource.Detect_Begin + "\r\n";
                this.StatusTextBlock.Text = msg;
                this.SummaryTextBlock.Text = msg;
            });
            // if there is an error already, go to the next page
            if (!string.IsNullOrEmpty(this.Model.ErrorMessage))
            {
                // The button handler is reused with null arguments. It ignores both arguments and
                // only calls PageExit with Next.
                this.NextButton_Click(null, null);
            }
        }

        private void App_DetectPackageBegin(object sender, DetectPackageBeginEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_DetectPackageBegin:  " + e.PackageId);
            this.Model.OnDetectPackageBegin(e.PackageId);
            this.Dispatcher.Invoke(() =>
            {
                // The message shows the package's display name from the bootstrapper data, not its
                // raw package id.
                string msg = string.Format(Resource.Detect_Package_Begin, this.App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageId)) + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
            });
        }

        /// <summary>
        /// Records each MSI feature's detected state in the Model, keyed by package and feature,
        /// and shows the feature id with its state.
        /// </summary>
        private void App_DetectMsiFeature(object sender, DetectMsiFeatureEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_DetectMsiFeature:  " + e.PackageId + ";" + e.FeatureId + "=" + e.State);
            this.Model.OnDetectFeature(e.PackageId, e.FeatureId, e.State);
            this.Dispatcher.Invoke(() =>
            {
                string msg = string.Format(Resource.Detect_Package_Feature, e.FeatureId, e.State) + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
            });
        }

        private void App_DetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_DetectPackageComplete:  " + e.PackageId + "=" + e.State);
            this.Model.OnDetectPackageComplete(e.PackageId, e.State);
            this.Dispatcher.Invoke(() =>
            {
                string msg = string.Format(Resource.Detect_Package_Complete, e.State) + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
            });
        }

        /// <summary>
        /// The three update handlers only log and display progress. None of them passes anything to
        /// the Model.
        /// </summary>
        private void App_DetectUpdateBegin(object sender, DetectUpdateBeginEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_DetectUpdateBegin:  " + e.UpdateLocation);
            this.Dispatcher.Invoke(() =>
            {
                string msg = Resource.Detect_Update + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
            });
        }

        private void App_DetectUpdate(object sender, DetectUpdateEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_DetectUpdate:  " + e.Version?.ToString());
            this.Dispatcher.Invoke(() =>
            {
                string msg = string.Format(Resource.Detect_Version, e.Version) + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
            });
        }

        private void App_DetectUpdateComplete(object sender, DetectUpdateCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_DetectUpdateComplete  " + e.UpdateLocation);
            this.Dispatcher.Invoke(() =>
            {
                string msg = string.Format(Resource.Detect_Location, e.UpdateLocation) + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
            });
        }

        /// <summary>
        /// The whole event args object goes to the Model. The message shows the related bundle's
        /// product code and the planned operation.
        /// </summary>
        private void App_DetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_DetectRelatedBundle version:" + e.Version?.ToString() + ", operation:" + e.Operation);
            this.Model.OnDetectRelatedBundle(e);
            this.Dispatcher.Invoke(() =>
            {
                string msg = string.Format(Resource.Detect_Related_Bundle, e.ProductCode, e.Operation) + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
            });
        }

        private void App_DetectRelatedMsiPackage(object sender, DetectRelatedMsiPackageEventArgs e)
        {
            this.Log(LogLevel.Verbose, $"App_DetectRelatedMsiPackage package: {e.PackageId}, version: {e.Version}, operation: {e.Operation}");
            this.Dispatcher.Invoke(() =>
            {
                string msg = string.Format(Resource.Detect_Related_Package, e.PackageId, e.Operation) + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
            });
            // In this handler the text is shown before the Model is told, which is the reverse of
            // the order in the other handlers.
            this.Model.OnDetectRelatedMsiPackage(e);
        }

        /// <summary>
        /// If the Model reports errors after OnDetectComplete, the error text is appended first.
        /// The completion message follows, then Next is enabled, and finally the automatic page
        /// exit is requested.
        /// </summary>
        private void App_DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, "App_DetectComplete:  status=" + e.Status);
            this.Model.OnDetectComplete();
            if (this.Model.HasErrors)
            {
                this.Dispatcher.Invoke(() =>
                {
                    string msg = this.Model.ErrorMessage + "\r\n";
                    StatusTextBlock.Text = msg;
                    SummaryTextBlock.Text += msg;
                });
            }
            this.Dispatcher.Invoke(() =>
            {
                // InstallAction is read from the Model type itself, not from this page's Model
                // instance, so it reflects whatever action was last stored there.
                string msg = string.Format(Resource.Detect_Complete, Torlatix.FlexiCaptureSdk.Setup.UI.Model.InstallAction) + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
                NextButton.IsEnabled = true;
            });

            // Runs after the synchronous Invoke above, so Next is already enabled when the state
            // processor handles the automatic exit.
            this.Model.PageExit(this, UiStateProcessor.PageExit.NextAuto);
        }

        /// <summary>
        /// Also called directly from App_DetectBegin with null arguments.
        /// </summary>
        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
