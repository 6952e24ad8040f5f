/*
 * Summarizes the chosen settings before installation. When the page is loaded, it copies the
 * install location and protocol type from the install model, and the license directory only if a
 * custom one is used; otherwise the license-directory group is collapsed. Its buttons pass Back,
 * Next or Cancel to the model's PageExit, which decides what follows.
 */
namespace Torlatix.LicenseServer.Setup.UI
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class ReadyToInstallPage : UserControl
    {
        public ReadyToInstallPage()
        {
            // The model is read on Loaded rather than in the constructor, so the fields show the
            // model's values whenever the page is loaded.
            this.Loaded += Page_Loaded;
            this.Unloaded += (s, e) => {
                this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "Unloaded");
            };

            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "Loaded");
            this.LoadModel();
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

        /// <summary>
        /// Read the Model and show value on the page
        /// </summary>
        private void LoadModel()
        {
            this.Location.Text = this.Model.InstallModel.Location;
            // ProtocolType is used as the key into InstallModel.ProtocolTypes to get the text
            // shown.
            this.ProtocolType.Text = InstallModel.ProtocolTypes[this.Model.InstallModel.ProtocolType];
            if (this.Model.InstallModel.UseCustomLicenseDir)
            {
                this.LicenseDir.Text = this.Model.InstallModel.LicenseDataDir;
            }
            else
            {
                // Collapsed rather than hidden, so the group takes no space in the layout.
                this.GroupLicenseDir.Visibility = Visibility.Collapsed;
            }

            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "Model loaded.");
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "BackButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Back);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "NextButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "CancelButton_Click");
            // Cancel is handed to PageExit like the other buttons, and nothing is closed here.
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
