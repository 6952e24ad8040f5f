/*
 * Edits the installation details: install location, an optional custom license data folder and the
 * protocol type. On load, the controls are filled from the shared model. Back and Next copy the
 * controls into Model.InstallModel before asking the model to change page, while Cancel leaves
 * without saving. The license folder panel is enabled only while the custom folder box is checked.
 */
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.LicenseServer.Setup.UI
{
    public partial class InstallationDetailsPage : UserControl
    {
        public InstallationDetailsPage()
        {
            Loaded += Page_Loaded;
            Unloaded += new RoutedEventHandler((sender, e) => this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "Unloaded"));
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "Loaded");
            // The checkbox Click keeps the folder panel in step each time the user toggles it;
            // LoadModel applies the same update once for the initial state.
            UseCustomLicenseDir.Click += (sender1, e1) => UpdateLicenseDirPanel();
            LoadModel();
        }

        private App App => App.Current;
        private Model Model => App.Model;

        private void LoadModel()
        {
            LocationTextBox.Text = Model.Location;
            UseCustomLicenseDir.IsChecked = Model.InstallModel.UseCustomLicenseDir;
            LicenseDir.Text = Model.InstallModel.LicenseDataDir;
            // Called after IsChecked is set, so the panel's enabled state matches the loaded
            // value.
            UpdateLicenseDirPanel();
            var model = Model.InstallModel;
            model.PrepareComboBox(ProtocolTypeComboBox);
            Torlatix.LicenseServer.Setup.UI.Extension.Log(this, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "Model loaded.");
        }
        private void SaveModel()
        {
            Model.InstallModel.Location = LocationTextBox.Text;
            // IsChecked is a nullable bool, so comparing with true maps both false and the
            // indeterminate null to false.
            Model.InstallModel.UseCustomLicenseDir = UseCustomLicenseDir.IsChecked == true;
            Model.InstallModel.LicenseDataDir = LicenseDir.Text;
            // The selected item must be a ComboBoxItem whose Tag holds a string; with no
            // selection, SelectedItem is null and this line throws.
            Model.InstallModel.ProtocolType = (string)((ComboBoxItem)this.ProtocolTypeComboBox.SelectedItem).Tag;
            Extension.Log(this, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "Model saved.");
        }

        private void UpdateLicenseDirPanel()
        {
            LicenseDirPanel.IsEnabled = UseCustomLicenseDir.IsChecked == true;
        }
        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog())
            {
                var result = dlg.ShowDialog();
                // Only an OK result replaces the text; cancelling the dialog keeps the current
                // value, and the using block disposes the WinForms dialog.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    LocationTextBox.Text = dlg.SelectedPath;
                }
            }
        }
        private void BrowseLicenseDirButton_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog())
            {
                var result = dlg.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    LicenseDir.Text = dlg.SelectedPath;
                }
            }
        }
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "BackButton_Click");
            // Saving before PageExit keeps the edits in the model even when going back.
            SaveModel();
            Model.PageExit(this, UiStateProcessor.PageExit.Back);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "NextButton_Click");
            SaveModel();
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Debug, "CancelButton_Click");
            // Cancel does not call SaveModel, so changes made on this page are not written to the
            // model.
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
