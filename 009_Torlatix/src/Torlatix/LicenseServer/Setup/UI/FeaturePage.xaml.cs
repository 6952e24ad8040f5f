/*
 * A setup wizard page that lets the user switch the Wibu driver option on or off, using the shared
 * install model as its store. On load the model's flag is copied into the checkbox; Next and Back
 * write it back and refresh the package selection before handing navigation to the model through
 * PageExit. Cancel calls PageExit without saving, so a changed checkbox is dropped.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.LicenseServer.Setup.UI
{
    public partial class FeaturePage : UserControl
    {
        public FeaturePage()
        {
            Loaded += Page_Loaded;
            Unloaded += (sender, e) =>
            {
                this.Log(LogLevel.Verbose, "Unloaded");
            };
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");
            LoadModel(Model.InstallModel);
            // Going back is offered only when the model reports a virtual machine; otherwise the
            // Back button stays disabled.
            BackButton.IsEnabled = Model.IsVirtualMachineDetected;
        }

        /// <summary>
        /// These properties resolve the current application on every access rather than caching it.
        /// </summary>
        private App App => App.Current;
        private Engine Engine => App.Engine;
        private Model Model => App.Model;

        private void LoadModel(InstallModel installModel)
        {
            WibuCheckBox.IsChecked = installModel.WibuDrivers;
            this.Log(LogLevel.Verbose, "Model loaded.");
        }

        private void SaveModel(InstallModel installModel)
        {
            // Reading Value throws if IsChecked is null, which a three-state checkbox can produce.
            installModel.WibuDrivers = WibuCheckBox.IsChecked.Value;

            // The package selection is refreshed here so the new flag takes effect before the page
            // is left.
            installModel.UpdatePackagesFromModel(false);

            this.Log(LogLevel.Verbose, "Model saved.");
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "NextButton_Click");
            SaveModel(Model.InstallModel);
            // Saving comes first so the model already holds the user's choice when it decides the
            // next page.
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");
            // Nothing is saved, so an edit made on this page is not kept.
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "BackButton_Click");
            SaveModel(Model.InstallModel);
            Model.PageExit(this, UiStateProcessor.PageExit.Back);
        }
    }
}
