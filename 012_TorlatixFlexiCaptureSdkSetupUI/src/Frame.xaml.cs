/*
 * Hosts the setup pages as the window's content and shuts down the UI thread's dispatcher when the
 * window closes. The Model can veto closing, and page switches are marshalled onto the UI thread
 * so any thread can request them.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    /// <summary>
    ///     Interaction logic for Frame.xaml
    /// </summary>
    public partial class Frame
    {
        public Frame()
        {
            Loaded += Frame_Loaded;
            Closed += Frame_Closed;
            Closing += Frame_Closing;
            Unloaded += (sender, e) => this.Log(LogLevel.Verbose, "Unloaded");

            InitializeComponent();
        }

        private void Frame_Loaded(object sender, RoutedEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Loaded");
            Title = App.BootstrapperApplicationData.GetBundleDisplayName();
        }

        private void Frame_Closed(object sender, EventArgs e)
        {
            this.Log(LogLevel.Verbose, "Closed.");
            // Stop the message loop of the UI thread.
            Dispatcher.InvokeShutdown();
        }

        private void Frame_Closing(object sender, CancelEventArgs e)
        {
            this.Log(LogLevel.Verbose, "Cancel Closing.");
            // When the Model reports that the frame cannot close, cancelling the event keeps the
            // window open.
            if (!Model.CanCloseFrame())
            {
                e.Cancel = true;
            }
        }

        private App App => App.Current;

        private Model Model => App.Model;

        /// <summary>
        /// A null type closes the window. A type equal to the current page's type keeps the
        /// existing instance and its state.
        /// </summary>
        public void SwitchPage(Type newPage)
        {
            if (newPage == null)
                Dispatcher.Invoke(Close);
            else
                Dispatcher.Invoke(() =>
                {
                    if (Content == null || Content.GetType() != newPage)
                        Content = Activator.CreateInstance(newPage);
                });
        }

        /// <summary>
        /// A fresh instance of the same type replaces the current page, so its constructor and
        /// Loaded handler run again; with no content nothing happens.
        /// </summary>
        public void ReloadCurrentPage()
        {
            Dispatcher.Invoke(() =>
            {
                if (Content != null)
                    Content = Activator.CreateInstance(Content.GetType());
            });
        }
    }
}
