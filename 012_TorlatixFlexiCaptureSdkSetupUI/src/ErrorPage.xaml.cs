/*
 * Shows the Model's error message and decides whether a log link is offered. Unless the run was
 * cancelled, it makes sure the Model knows the log file's path, falling back to the engine's
 * WixBundleLog variable. The log is opened through the shell.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    /// <summary>
    /// Interaction logic for ErrorPage.xaml
    /// </summary>
    public partial class ErrorPage : UserControl
    {
        public ErrorPage()
        {
            this.Loaded += ErrorPage_Loaded;
            this.Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

            InitializeComponent();
        }

        private void ErrorPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "ErrorPage_Loaded");

            // The frame is allowed to close before anything else happens on this page.
            this.Model.AllowCloseFrame();

            // A cancelled run hides the log link. Otherwise the LastLogFile path used by
            // OpenLog_Click is filled in if it is still empty.
            if (this.Model.IsCancelled)
            {
                this.LogFile.Visibility = Visibility.Hidden;
            }
            else
            {
                if (string.IsNullOrEmpty(this.Model.LastLogFile))
                {
                    this.Model.LastLogFile = App.Current.Engine.StringVariables["WixBundleLog"];
                }
            }
            
            this.StatusTextBlock.Text = this.Model.ErrorMessage;
            // The automatic exit is requested after the message is set, so the text is already in
            // place when the state processor acts.
            this.Model.PageExit(this, UiStateProcessor.PageExit.NextAuto);
        }

        private Model Model
        {
            get { return App.Current.Model; }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");

            this.Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }

        private void OpenLog_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "OpenLog_Click");
            
            try
            {
                // With UseShellExecute the path opens in the program associated with its file
                // type. A Win32Exception, such as a missing file or no association, is shown in a
                // message box together with the path.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = this.Model.LastLogFile,
                    UseShellExecute = true
                });
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(ex.Message + ": " + this.Model.LastLogFile);
            }
        }
    }
}
