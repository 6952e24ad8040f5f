/*
 * Code-behind for a wizard page that logs when it loads and unloads and hands its Next and Cancel
 * clicks to the shared model. App, Engine and Model are read through App.Current on each access
 * and not cached. Both buttons call Model.PageExit with this page and the matching exit kind.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.LicenseServer.Setup.UI
{
    /// <summary>
    /// Interaction logic for VirtualMachinePage.xaml
    /// </summary>
    public partial class VirtualMachinePage : UserControl
    {
        public VirtualMachinePage()
        {
            this.Loaded += Page_Loaded;
            this.Unloaded += (sender, e) =>
            {
                this.Log(LogLevel.Verbose, "Unloaded");
            };
            // Loaded and Unloaded fire only when the page joins or leaves a visual tree, so
            // attaching them before InitializeComponent works.
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");
        }

        private App App
        {
            get { return App.Current; }
        }

        private Engine Engine
        {
            get { return this.App.Engine; }
        }

        private Model Model
        {
            get { return this.App.Model; }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "NextButton_Click");
            this.Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");
            this.Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }
    }
}
