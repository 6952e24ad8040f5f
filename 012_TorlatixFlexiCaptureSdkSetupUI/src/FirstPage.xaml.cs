/*
 * Code-behind for the first setup page, where every handler passes control back to the shared
 * Model through PageExit with a reason. As soon as the page finishes loading, it reports NextAuto
 * without waiting for a click. The Next and Cancel buttons report Next and Cancel.
 */
namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

    /// <summary>
    /// Interaction logic for FirstPage.xaml
    /// </summary>
    public partial class FirstPage : UserControl
    {
        private Model Model => App.Current.Model;

        #region Construction/deconstruction

        public FirstPage()
        {
            // Subscribed before InitializeComponent, so the Loaded handler is in place before the
            // visual tree is built.
            this.Loaded += this.Page_Loaded;
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Extension.Log(this, LogLevel.Verbose, "Loaded");
            this.Model.PageExit(this, UiStateProcessor.PageExit.NextAuto);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Extension.Log(this, LogLevel.Verbose, "CancelButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }

        #endregion
    }
}
