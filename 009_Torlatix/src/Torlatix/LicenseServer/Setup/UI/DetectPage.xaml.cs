/*
 * Runs the bootstrapper's detection phase and shows its progress. When the page loads, it
 * subscribes to the application's detect events and then starts Engine.Detect. Each handler logs
 * its event, passes the event data to the shared Model where a model call is made, and writes a
 * line of text on the UI thread. StatusTextBlock always holds the latest line, while
 * SummaryTextBlock collects every line since DetectBegin. On completion, errors and the chosen
 * action are shown, Next is enabled and the model is asked to leave the page automatically.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.LicenseServer.Setup.UI
{
    public partial class DetectPage : UserControl
    {
        public DetectPage()
        {
            // Detection is started from the Loaded handler rather than here, so the engine is
            // asked to detect only once the page is shown.
            Loaded += DetectPage_Loaded;
            Unloaded += (sender, e) => this.Log(LogLevel.Debug, "Unloaded");
            InitializeComponent();
        }

        /// <summary>
        /// Shortcuts to the running application and its shared engine and model; they are read
        /// again at each use, not cached.
        /// </summary>
        private App App => App.Current;
        private Engine Engine => App.Engine;
        private Model Model => App.Model;

        private void DetectPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Debug, "DetectPage_LoadedLoaded");
            // Every handler is subscribed before Engine.Detect is called below; otherwise events
            // raised early in detection, such as DetectBegin, could arrive with no listener and be
            // missing from the summary.
            App.DetectBegin += App_DetectBegin;
            App.DetectPackageBegin += App_DetectPackageBegin;
            App.DetectMsiFeature += App_DetectMsiFeature;
            App.DetectPackageComplete += App_DetectPackageComplete;
            App.DetectComplete += App_DetectComplete;
            App.DetectUpdateBegin += App_DetectUpdateBegin;
            App.DetectUpdate += App_DetectUpdate;
            App.DetectUpdateComplete += App_DetectUpdateComplete;
            App.DetectRelatedBundle += App_DetectRelatedBundle;
            App.DetectRelatedMsiPackage += App_DetectRelatedMsiPackage;
            Engine.Detect();
        }

        private void App_DetectBegin(object sender, DetectBeginEventArgs e)
        {
            this.Log(LogLevel.Debug, "App_DetectBegin: Installed = " + e.Installed);
            Model.OnDetectBegin(e);
            // Dispatcher.Invoke runs the block synchronously on the page's own thread, because WPF
            // controls may only be changed from the thread that owns them.
            Dispatcher.Invoke(() =>
            {
                var msg = Resource.Detect_Begin + "\r\n";
                // Both blocks are overwritten here rather than appended to, so each detection pass
                // starts a fresh summary; every later handler appends with +=.
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text = msg;
            });
        }
        private void App_DetectPackageBegin(object sender, DetectPackageBeginEventArgs e)
        {
            this.Log(LogLevel.Debug, "App_DetectPackageBegin:  " + e.PackageId);
            Model.OnDetectPackageBegin(e.PackageId);
            Dispatcher.Invoke(() =>
            {
                // The raw package id is turned into a readable name through the bundle's
                // application data before it is formatted into the message.
                var msg1 = string.Format(Resource.Detect_Package_Begin, App.BootstrapperApplicationData.GetPackageDisplayName(e.PackageId)) + "\r\n";
                StatusTextBlock.Text = msg1;
                // For example, after DetectBegin and one DetectPackageBegin, StatusTextBlock holds
                // only the package line, while SummaryTextBlock holds both lines, each ending in
                // CRLF.
                SummaryTextBlock.Text += msg1;
            });
        }
        private void App_DetectMsiFeature(object sender, DetectMsiFeatureEventArgs e)
        {
            this.Log(LogLevel.Debug, "App_DetectMsiFeature:  " + e.PackageId + ";" + e.FeatureId + "=" + e.State);
            Model.OnDetectFeature(e.PackageId, e.FeatureId, e.State);
            Dispatcher.Invoke(() =>
            {
                var msg1 = string.Format(Resource.Detect_Package_Feature, e.FeatureId, e.State) + "\r\n";
                StatusTextBlock.Text = msg1;
                SummaryTextBlock.Text += msg1;
            });
        }
        private void App_DetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
        {
            this.Log(LogLevel.Debug, "App_DetectPackageComplete:  " + e.PackageId + "=" + e.State);
            Model.OnDetectPackageComplete(e.PackageId, e.State);
            Dispatcher.Invoke(() =>
            {
                var msg1 = string.Format(Resource.Detect_Package_Complete, e.State) + "\r\n";
                StatusTextBlock.Text = msg1;
                SummaryTextBlock.Text += msg1;
            });
        }
        private void App_DetectUpdateBegin(object sender, DetectUpdateBeginEventArgs e)
        {
            // The three update handlers only log and display progress; they pass nothing to the
            // Model.
            this.Log(LogLevel.Debug, "App_DetectUpdateBegin:  " + e.UpdateLocation);
            Dispatcher.Invoke(() =>
            {
                var msg1 = Resource.Detect_Update + "\r\n";
                StatusTextBlock.Text = msg1;
                SummaryTextBlock.Text += msg1;
            });
        }
        private void App_DetectUpdate(object sender, DetectUpdateEventArgs e)
        {
            this.Log(LogLevel.Debug, "App_DetectUpdate:  " + e.Version);
            Dispatcher.Invoke(() =>
            {
                var msg1 = string.Format(Resource.Detect_Version, e.Version) + "\r\n";
                StatusTextBlock.Text = msg1;
                SummaryTextBlock.Text += msg1;
            });
        }
        private void App_DetectUpdateComplete(object sender, DetectUpdateCompleteEventArgs e)
        {
            this.Log(LogLevel.Debug, "App_DetectUpdateComplete  " + e.UpdateLocation);
            Dispatcher.Invoke(() =>
            {
                var msg1 = string.Format(Resource.Detect_Location, e.UpdateLocation) + "\r\n";
                StatusTextBlock.Text = msg1;
                SummaryTextBlock.Text += msg1;
            });
        }
        private void App_DetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            this.Log(LogLevel.Debug, "App_DetectRelatedBundle version:" + e.Version + ", operation:" + e.Operation);
            Model.OnDetectRelatedBundle(e);
            Dispatcher.Invoke(() =>
            {
                var msg1 = string.Format(Resource.Detect_Related_Bundle, e.ProductCode, e.Operation) + "\r\n";
                StatusTextBlock.Text = msg1;
                SummaryTextBlock.Text += msg1;
            });
        }
        private void App_DetectRelatedMsiPackage(object sender, DetectRelatedMsiPackageEventArgs e)
        {
            this.Log(LogLevel.Debug, $"App_DetectRelatedMsiPackage package: {e.PackageId}, version: {e.Version}, operation: {e.Operation}");
            Dispatcher.Invoke(() =>
            {
                var msg1 = string.Format(Resource.Detect_Related_Package, e.PackageId, e.Operation) + "\r\n";
                StatusTextBlock.Text = msg1;
                SummaryTextBlock.Text += msg1;
            });
            // Here the model is told after the UI line is written, whereas the other handlers that
            // call the model do so first.
            Model.OnDetectRelatedMsiPackage(e);
        }
        private void App_DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            this.Log(LogLevel.Debug, "App_DetectComplete:  " + e.Status);
            // The model finishes its detection state first, so HasErrors, ErrorMessage and
            // InstallAction, read below, reflect the full results.
            Model.OnDetectComplete();
            // обработать ошибки;
            if (Model.HasErrors)
            {
                // On errors the message is appended before the completion line, so the summary
                // reads error first, then outcome.
                Dispatcher.Invoke(() =>
                {
                    var msg = Model.ErrorMessage + "\r\n";
                    StatusTextBlock.Text = msg;
                    SummaryTextBlock.Text += msg;
                });
            }
            Dispatcher.Invoke(() =>
            {
                var msg = string.Format(Resource.Detect_Complete, Model.InstallAction) + "\r\n";
                StatusTextBlock.Text = msg;
                SummaryTextBlock.Text += msg;
                // Next only becomes clickable once detection has finished.
                NextButton.IsEnabled = true;
            });
            // Because Dispatcher.Invoke is synchronous, the text and button are already updated
            // when the model receives NextAuto; NextButton_Click sends the plain Next exit
            // instead.
            Model.PageExit(this, UiStateProcessor.PageExit.NextAuto);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
