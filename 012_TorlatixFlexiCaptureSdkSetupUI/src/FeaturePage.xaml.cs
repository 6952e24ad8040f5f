/*
 * Lets the user pick optional install features with four check boxes that mirror the shared
 * InstallModel. Each Loaded event copies the model into the boxes. Back and Next copy the boxes
 * back before calling PageExit, so choices survive moving between pages, while Cancel leaves the
 * model untouched.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using static Torlatix.FlexiCaptureSdk.Setup.UI.UiStateProcessor;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    /// <summary>
    ///     Interaction logic for FeaturePage.xaml
    /// </summary>
    public partial class FeaturePage
    {
        public FeaturePage()
        {
            Loaded += FeaturePage_Loaded;
            Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

            InitializeComponent();
        }

        private void FeaturePage_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");
            // Loading from the model on every Loaded event means a page recreated after Back or a
            // reload shows the choices saved earlier.
            LoadModel(Model.InstallModel);
        }

        /// <summary>
        /// These resolve through App.Current on each access instead of caching a reference.
        /// </summary>
        private App App => App.Current;

        private Engine Engine => App.Engine;

        private Model Model => App.Model;

        private void LoadModel(InstallModel model)
        {
            SamplesCheckBox.IsChecked = model.Samples;
            DocumentationCheckBox.IsChecked = model.Documentation;
            WibuCheckBox.IsChecked = model.WibuDrivers;
            DigitalDocumentsCheckBox.IsChecked = model.DigitalDocuments;

            this.Log(LogLevel.Verbose, "Model loaded.");
        }

        private void SaveModel(InstallModel model)
        {
            // Reading Value assumes every box holds true or false, never null; LoadModel filled
            // them from plain booleans.
            model.WibuDrivers = WibuCheckBox.IsChecked.Value;
            model.Samples = SamplesCheckBox.IsChecked.Value;
            model.Documentation = DocumentationCheckBox.IsChecked.Value;
            model.DigitalDocuments = DigitalDocumentsCheckBox.IsChecked.Value;

            this.Log(LogLevel.Verbose, "Model saved.");
        }

        private void BackButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "BackButton_Click");
            // Saving before PageExit lets the next page, or this one when revisited, see the
            // current selections.
            SaveModel(Model.InstallModel);
            Model.PageExit(this, PageExit.Back);
        }

        private void NextButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "NextButton_Click");
            SaveModel(Model.InstallModel);
            Model.PageExit(this, PageExit.Next);
        }

        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");
            Model.PageExit(this, PageExit.Cancel);
        }
    }
}
