/*
 * Shows the final error message and lets the user open the bundle's log. On load, the page decides
 * whether the log link is offered and makes sure a log path is known. It then lets the frame
 * close, displays Model.ErrorMessage and asks the model to move on automatically.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.LicenseServer.Setup.UI
{
    public partial class ErrorPage : UserControl
    {
        public ErrorPage()
        {
            Loaded += ErrorPage_Loaded;
            Unloaded += new RoutedEventHandler((sender, e) => this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "Unloaded"));
            InitializeComponent();
        }

        private void ErrorPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "ErrorPage_Loaded");
            // A cancelled run hides the log link and skips filling in the log path, so a user who
            // cancelled is not shown an error log.
            if (Model.IsCancelled)
            {
                // пользователь нажал отмену, даже если произошла ошибка 
                // не пугаем его.
                LogFile.Visibility = System.Windows.Visibility.Hidden;
            }
            else if (string.IsNullOrEmpty(Model.LastLogFile))
            {
                // WixBundleLog is the Burn variable holding the bundle's log file path; it is read
                // only when no path was recorded earlier.
                Model.LastLogFile = App.Current.Engine.StringVariables["WixBundleLog"];
            }
            Model.AllowCloseFrame();
            StatusTextBlock.Text = Model.ErrorMessage;
            Model.PageExit(this, UiStateProcessor.PageExit.NextAuto);
        }

        Model Model => App.Current.Model;
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "CancelButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }

        private void OpenLog_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "OpenLog_Click");
            try
            {
                // UseShellExecute opens the path with whatever program is associated with its file
                // type.
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = Model.LastLogFile,
                    UseShellExecute = true,
                };
                Process.Start(startInfo);
            }
            catch (Win32Exception ex)
            {
                // A Win32Exception, such as a missing file or no associated program, is reported
                // together with the path.
                App.Current.ShowMessage(ex.Message + ": " + Model.LastLogFile, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
