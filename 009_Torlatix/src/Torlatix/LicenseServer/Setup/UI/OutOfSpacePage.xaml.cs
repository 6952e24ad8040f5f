/*
 * Tells the user the disk is too full: the constructor fills Desc with the model's out-of-space
 * text once InitializeComponent has created it, and the page's only button sends the user back a
 * step instead of continuing.
 */
namespace Torlatix.LicenseServer.Setup.UI
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class OutOfSpacePage : UserControl
    {
        public OutOfSpacePage()
        {
            this.Loaded += (s, e) => {
                this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "Loaded");
            };

            this.Unloaded += (s, e) => {
                this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "Unloaded");
            };

            InitializeComponent();
            Desc.Text = Model.OutOfDiskSpaceInfo;
        }

        private App App
        {
            get
            {
                return App.Current;
            }
        }

        private Model Model
        {
            get
            {
                return this.App.Model;
            }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "NextButton_Click");
            // The button's name aside, the exit passed here is Back.
            Model.PageExit(this, UiStateProcessor.PageExit.Back);
        }
    }
}
