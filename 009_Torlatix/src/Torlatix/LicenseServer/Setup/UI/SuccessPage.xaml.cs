/*
 * The final wizard page, shown once setup has finished. Its constructor hides the launch option
 * when the model reports the product as installed and uses the uninstall titles when the install
 * action was Uninstall. The launch button starts LicenseManager.exe from the model's install
 * location if the file exists, and otherwise shows a message with the path it tried. Cancel is the
 * only way this page passes control back to the model.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.LicenseServer.Setup.UI
{
    public partial class SuccessPage : UserControl
    {
        public SuccessPage()
        {
            Loaded += (sender, e) => { this.Log(LogLevel.Verbose, "Loaded."); };
            Unloaded += (sender, e) => { this.Log(LogLevel.Verbose, "Unloaded."); };
            InitializeComponent();

            if (Model.IsProductInstalled)
            {
                // Collapsed, unlike Hidden, also gives up the layout space of the text and button.
                TextLaunchLM.Visibility = Visibility.Collapsed;
                ButtonLaunchLM.Visibility = Visibility.Collapsed;
            }

            if (Model.InstallAction == LaunchAction.Uninstall)
            {
                Title_0.Text = Resource.Success_Page_Title_0_Uninstall;
                Title_1.Text = Resource.Success_Page_Title_1_Uninstall;
            }
        }

        private Model Model => App.Current.Model;

        private void LaunchLM_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "LaunchLM_Click");
            // For a Location of D:\App the path becomes D:\App\LicenseManager.exe.
            var path = System.IO.Path.Combine(Model.Location, "LicenseManager.exe");
            this.Log(LogLevel.Verbose, $"Open file: {path}.");
            // The existence check lets a missing file produce a readable message instead of an
            // exception from Process.Start.
            if (System.IO.File.Exists(path))
            {
                System.Diagnostics.Process.Start(path);
            }

            else
            {
                // The message includes the full path that was tried, so the user can see where the
                // file was expected.
                App.Current.ShowMessage(string.Format(Resource.Error_File_Not_Found, path), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
