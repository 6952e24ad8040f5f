/*
 * The maintenance choice page for an existing installation. Loading it notifies the Model, and
 * each button stores the chosen launch action in the Model's static InstallAction and then exits
 * the page with the matching exit kind.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    /// <summary>
    /// Interaction logic for MaintenancePage.xaml
    /// </summary>
    public partial class MaintenancePage : UserControl
    {
        public MaintenancePage()
        {
            this.Loaded += MaintenancePage_Loaded;
            this.Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

            InitializeComponent();
        }

        /// <summary>
        /// Tells the Model that the maintenance page is showing.
        /// </summary>
        private void MaintenancePage_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");
            this.Model.OnMaintenanceLoad();
        }

        private App App
        {
            get { return App.Current; }
        }

        private Model Model
        {
            get { return this.App.Model; }
        }

        private Frame Frame
        {
            get { return this.Parent as Frame; }
        }

        private Engine Engine
        {
            get { return this.App.Engine; }
        }

        /// <summary>
        /// The three handlers differ only in the action and exit kind they pass: Modify, Uninstall
        /// or Repair.
        /// </summary>
        private void ModifyButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "ModifyButton_Click");

            // The action is stored before PageExit, so code run by the page exit already sees the
            // new InstallAction.
            Torlatix.FlexiCaptureSdk.Setup.UI.Model.InstallAction = LaunchAction.Modify;
            this.Model.PageExit(this, UiStateProcessor.PageExit.Modify);
        }

        private void UninstallButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "UninstallButton_Click");

            Torlatix.FlexiCaptureSdk.Setup.UI.Model.InstallAction = LaunchAction.Uninstall;
            this.Model.PageExit(this, UiStateProcessor.PageExit.Uninstall);
        }

        private void RepairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "RepairButton_Click");

            Torlatix.FlexiCaptureSdk.Setup.UI.Model.InstallAction = LaunchAction.Repair;
            this.Model.PageExit(this, UiStateProcessor.PageExit.Repair);
        }
    }
}
