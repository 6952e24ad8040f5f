/*
 * Shows the licence agreement as RTF and enables Next only once the accept box is ticked. Each
 * Loaded event resets the box and Next, then reloads the text; Next and Cancel hand control to the
 * shared Model's PageExit.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using static Torlatix.FlexiCaptureSdk.Setup.UI.UiStateProcessor;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    /// <summary>
    ///     Interaction logic for EulaPage.xaml
    /// </summary>
    public partial class EulaPage
    {
        /// <summary>
        /// Read once, when the page is constructed, from the application's current Model.
        /// </summary>
        private readonly Model Model = App.Current.Model;

        public EulaPage()
        {
            Loaded += EulaPage_Loaded;
            Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

            InitializeComponent();
        }


        private void EulaPage_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");

            CheckAcceptEula.Checked += OnAgreementCheckChanged;
            CheckAcceptEula.Unchecked += OnAgreementCheckChanged;

            // Reset on every load, so a user who returns to this page has to accept again.
            CheckAcceptEula.IsChecked = false;
            NextButton.IsEnabled = false;

            try
            {
                using (var stream =
                    new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(Resource.EULA)))
                {
                    // Selecting everything first makes the load replace the whole document instead
                    // of inserting at the caret.
                    EulaRichTextBox.SelectAll();
                    EulaRichTextBox.Selection.Load(stream, System.Windows.DataFormats.Rtf);
                }
            }
            catch (System.Exception ex)
            {
                this.Log(LogLevel.Error, $"EULA load failed: {ex}");
                // On failure the error text is shown in the box itself, and Next still depends
                // only on the check box.
                EulaRichTextBox.AppendText($" load failed: {ex}");
            }
        }


        private void OnAgreementCheckChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // IsChecked is nullable, and an indeterminate box counts as not accepted.
            NextButton.IsEnabled = CheckAcceptEula.IsChecked.GetValueOrDefault();
        }

        private void NextButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "NextButton_Click");
            Model.PageExit(this, PageExit.Next);
        }

        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");
            Model.PageExit(this, PageExit.Cancel);
        }
    }
}
