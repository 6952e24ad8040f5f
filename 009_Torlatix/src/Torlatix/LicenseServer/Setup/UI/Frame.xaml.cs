/*
 * The bootstrapper's main window, which shows one page at a time as its Content. SwitchPage
 * creates pages by type, and a null type closes the window. Both SwitchPage and ReloadCurrentPage
 * run their work through Dispatcher.Invoke, so they can be called from other threads and block
 * until the UI thread has finished. Closing can be vetoed by the model, and once closed the window
 * stops the dispatcher.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.ComponentModel;
using System.Windows;

namespace Torlatix.LicenseServer.Setup.UI
{
    /// <summary>
    /// Interaction logic for Frame.xaml
    /// </summary>
    public partial class Frame : Window
    {
        private App App => App.Current;

        private Model Model => App.Model;

        public Frame()
        {
            Loaded += Frame_Loaded;
            Closed += Frame_Closed;
            Closing += Frame_Closing;
            Unloaded += (sender, e) =>
            {
                this.Log(LogLevel.Verbose, "Unloaded");
            };
            InitializeComponent();
        }

        void Frame_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");
            // The title comes from the bundle's display name rather than being fixed in XAML.
            Title = App.BootstrapperApplicationData.GetBundleDisplayName();
        }

        void Frame_Closed(object sender, EventArgs e)
        {
            this.Log(LogLevel.Verbose, "Closed.");
            // Stopping the dispatcher ends the UI thread's message loop after the window has
            // closed.
            Dispatcher.InvokeShutdown();
        }

        void Frame_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Cancel Closing.");
            // The model can refuse the close, for example while it is not in a state where closing
            // is allowed.
            if (!Model.CanCloseFrame())
                e.Cancel = true;
        }

        public void SwitchPage(Type newPage)
        {
            if (newPage == null)
            {
                // Close still raises Closing, so the model can cancel it here too.
                Dispatcher.Invoke(new Action(() => Close()));
            }

            else
            {
                Dispatcher.Invoke(new Action(() =>
                {
                    // If the requested page is already shown, it is kept as is, so its state is
                    // preserved and Loaded does not fire again.
                    if (Content == null || !Content.GetType().Equals(newPage))
                    {
                        // CreateInstance needs a public parameterless constructor, which each page
                        // shown here has.
                        Content = Activator.CreateInstance(newPage);
                    }
                }));
            }
        }

        public void ReloadCurrentPage()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                // A new instance of the same type re-runs the page constructor, so any setup done
                // there reads the model's current values.
                if (Content != null)
                    Content = Activator.CreateInstance(Content.GetType());
            }));
        }
    }
}
