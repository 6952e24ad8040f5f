/*
 * Offers the maintenance choices for an existing installation. Each button records the matching
 * launch action in the shared model before reporting the page exit, so whatever handles the
 * Uninstall or Repair exit finds Model.InstallAction already set. Loading the page only writes a
 * log entry.
 */
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.LicenseServer.Setup.UI
{
    public partial class MaintenancePage : UserControl
    {
        public MaintenancePage()
        {
            Loaded += MaintenancePage_Loaded;
            Unloaded += new RoutedEventHandler((sender, e) => this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "Unloaded"));
            InitializeComponent();
        }

        private void MaintenancePage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "Loaded");
        }

        private App App => App.Current;
        private Model Model => App.Model;
        private Frame Frame => Parent as Frame;

        private Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine Engine => App.Engine;


        private void UninstallButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "UninstallButton_Click");
            // Assigned before PageExit so the action is in place when the model processes the
            // exit.
            Model.InstallAction = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LaunchAction.Uninstall;
            Model.PageExit(this, UiStateProcessor.PageExit.Uninstall);
        }
        private void RepairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "RepairButton_Click");
            Model.InstallAction = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LaunchAction.Repair;
            Model.PageExit(this, UiStateProcessor.PageExit.Repair);
        }
    }
}
