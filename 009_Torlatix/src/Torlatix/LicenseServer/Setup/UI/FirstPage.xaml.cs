/*
 * Code-behind for the wizard's first page, which only reports page exits to the shared Model and
 * leaves the next step to it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Torlatix.LicenseServer.Setup.UI
{
    /// <summary>
    /// Interaction logic for FirstPage.xaml
    /// </summary>
    public partial class FirstPage : UserControl
    {
        public FirstPage()
        {
            Loaded += Page_Loaded;
            InitializeComponent();
        }

        private Model Model => App.Current.Model;

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, "Loaded");
            // On load the page reports NextAuto right away, so the model can move past this page
            // without any user input.
            Model.PageExit(this, UiStateProcessor.PageExit.NextAuto);
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Verbose, $"{nameof(CancelButton_Click)}");
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
