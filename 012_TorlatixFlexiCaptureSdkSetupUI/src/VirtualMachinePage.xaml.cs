/*
 * Shows a page with Back, Next and Cancel buttons; each click is logged and handed to the model as
 * the matching page-exit request, and the model decides where navigation goes. Loading and
 * unloading are only logged, and the App, Engine and Model shortcuts read the running application
 * on each access.
 */
using System.Windows;
using System.Windows.Controls;

using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    public partial class VirtualMachinePage : UserControl
    {
        public VirtualMachinePage()
        {
            Loaded += Page_Loaded;
            Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

            InitializeComponent();
        }

        /// <summary>
        /// Unlike the plan page, loading starts no engine work; the page waits for a button click.
        /// </summary>
        void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");
        }

        private App App
        {
            get { return App.Current; }
        }

        private Engine Engine
        {
            get { return App.Engine; }
        }

        private Model Model
        {
            get { return App.Model; }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "NextButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Next);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "CancelButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Cancel);
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "BackButton_Click");
            Model.PageExit(this, UiStateProcessor.PageExit.Back);
        }

    }
}
