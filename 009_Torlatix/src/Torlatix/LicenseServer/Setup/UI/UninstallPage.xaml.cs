/*
 * Confirmation page with no state of its own: loading and unloading only write log entries, and
 * Next or Cancel report the chosen exit to the shared model, which decides what follows.
 */
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.LicenseServer.Setup.UI
{
    /// <summary>
    /// Interaction logic for UninstallPage.xaml
    /// </summary>
    public partial class UninstallPage : UserControl
    {
        public UninstallPage()
        {
            Loaded += new RoutedEventHandler((sender, e) => this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "Loaded"));
            Unloaded += new RoutedEventHandler((sender, e) => this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "Unloaded"));
            InitializeComponent();
        }
        private App App => App.Current;
        private Model Model => App.Model;

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "NextButton_Click");
            // Unlike MaintenancePage, this handler sets no InstallAction; the model receives only
            // the Next exit.
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "CancelButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
