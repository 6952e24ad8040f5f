/*
 * A wizard page offered when the product is already present. When the model says a bundle upgrade
 * is required, the constructor swaps in the update titles and the old-version warning, hides the
 * cancel hint and relabels Next as OK. Next refreshes the package selection from the model and
 * then exits forward; Cancel exits without touching it.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.LicenseServer.Setup.UI
{
    public partial class RepairPage : UserControl
    {
        public RepairPage()
        {
            Loaded += (sender, e) => { this.Log(LogLevel.Verbose, "Loaded"); };
            Unloaded += (sender, e) => { this.Log(LogLevel.Verbose, "Unloaded"); };
            InitializeComponent();

            // This check runs once, after InitializeComponent has created the named elements; a
            // later model change shows only if the page is created again.
            if (Model.IsBundleUpgradeRequired)
            {
                Title_0.Text = Resource.Repair_Page_Title_0_Update;
                Title_1.Text = Resource.Repair_Page_Title_1_Update;
                Hint.Text = Resource.Upgrade_Old_Version_Warning;
                // Hidden keeps the hint's layout space, so the rest of the page does not move.
                Hint_Cancel.Visibility = Visibility.Hidden;
                NextButton.Content = Resource.Common_Button_OK;
            }
        }

        private App App => App.Current;
        private Model Model => App.Model;

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "NextButton_Click");

            // The package selection is refreshed before PageExit so the next step works with it.
            Model.InstallModel.UpdatePackagesFromModel(false);

            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
