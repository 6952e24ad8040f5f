/*
 * Hosts the setup's custom user interface inside the bootstrapper engine: Run publishes the
 * instance through the static Current property, loads package metadata from an XML file beside the
 * assembly, builds the Model and the Frame window, and then blocks in a WPF message loop until the
 * dispatcher is shut down. Pages reach the engine, the model and the frame through App.Current, so
 * Current is only set while Run is executing. The exit code given to Engine.Quit is -1 when the
 * model reports errors, 0 otherwise, or the exception's HResult if startup fails. ShowMessage lets
 * any thread show a message box owned by the frame.
 */
[assembly: Microsoft.Tools.WindowsInstallerXml.Bootstrapper.BootstrapperApplication(typeof(Torlatix.LicenseServer.Setup.UI.App))]

namespace Torlatix.LicenseServer.Setup.UI
{
    using System;
    using System.Windows.Forms;
    using System.Windows.Interop;
    using System.Windows.Threading;
    using System.Xml;
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
    using IO = System.IO;

    public class App : BootstrapperApplication
    {
        /// <summary>
        /// Set at the start of Run and reset to null when Run returns, so it is null outside that
        /// span.
        /// </summary>
        internal static App Current
        {
            get; private set;
        }

        internal BootstrapperApplicationData BootstrapperApplicationData
        {
            get; private set;
        }

        internal Model Model
        {
            get; private set;
        }

        internal UI.Frame Frame
        {
            get; private set;
        }

        protected override void Run()
        {
            // Assigned first because pages read App.Current from their constructors and handlers,
            // and those run only after this point.
            Current = this;
            Current.RegisterBegin += Current_RegisterBegin;
            Current.RegisterComplete += Current_RegisterComplete;
            Current.UnregisterBegin += Current_UnregisterBegin;
            Current.UnregisterComplete += Current_UnregisterComplete;

            try
            {
                this.Log(LogLevel.Verbose, "App is ready.");
                this.BootstrapperApplicationData = LoadBootstrapperApplicationData();
                this.Model = new Model();

                CreateFrame();

                // simulate the first page transition
                // to set up initial navigation state
                this.Model.PageExit(null, UiStateProcessor.PageExit.Next);

                // self running message loop
                RunMessageLoop();

                // return -1 (the error code)
                // when an error is occured
                Engine.Quit(this.Model.HasErrors ? -1 : 0);
            }
            catch (Exception ex)
            {
                this.Log(LogLevel.Error, string.Format("App failed: {0}", ex));
                // Startup failures, such as a missing or malformed data file, end here, and the
                // exception's HResult becomes the exit code.
                Engine.Quit(ex.HResult);
            }

            Current = null;
        }

        private void Current_UnregisterComplete(object sender, UnregisterCompleteEventArgs e)
        {
            this.Log(LogLevel.Error, "App Current_UnregisterComplete: ");
        }

        private void Current_UnregisterBegin(object sender, UnregisterBeginEventArgs e)
        {
            this.Log(LogLevel.Error, "App Current_UnregisterBegin ");
        }

        private void Current_RegisterComplete(object sender, RegisterCompleteEventArgs e)
        {
            this.Log(LogLevel.Error, string.Format("App Current_RegisterComplete: {0}", e.Status));
        }

        private void Current_RegisterBegin(object sender, RegisterBeginEventArgs e)
        {
            this.Log(LogLevel.Error, string.Format("App Current_RegisterBegin: {0}", e.Result));
            e.Result = Result.None;
        }

        private BootstrapperApplicationData LoadBootstrapperApplicationData()
        {
            // The file is looked up in the directory of this assembly, not the working directory;
            // if it is missing, XmlDocument.Load throws and Run catches the exception.
            string filePath = IO.Path.Combine(IO.Path.GetDirectoryName(this.GetType().Assembly.Location), "BootstrapperApplicationData.xml");

            XmlDocument document = new XmlDocument();
            document.Load(filePath);
            this.Log(LogLevel.Verbose, "BootstrapperApplicationData is loaded from " + filePath + ".");

            return new BootstrapperApplicationData(document);
        }

        private void CreateFrame()
        {
            this.Frame = new Frame();
            // Show runs before the silent-mode check so that the window and its native handle
            // exist even when it is hidden straight away; ShowMessage and the apply page later ask
            // WindowInteropHelper for that handle.
            this.Frame.Show();
            if (this.Model.IsSilentMode)
            {
                this.Frame.Hide();
            }

            this.Log(LogLevel.Verbose, string.Format("Frame is ready. Display = {0}.", this.Command.Display));
        }

        private void RunMessageLoop()
        {
            this.Log(LogLevel.Verbose, "Message loop is started.");
            // Dispatcher.Run blocks this thread until the dispatcher is shut down, so Run reaches
            // Engine.Quit only after the UI ends its loop.
            Dispatcher.Run();
            this.Log(LogLevel.Verbose, "Message loop is finished.");
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="caption">The caption.</param>
        /// <param name="buttons">
        /// The buttons.
        /// </param>
        /// <returns>
        /// Returns a value of <see cref="DialogResult"/> that indicates button on the dialog box that was clicked.
        /// </returns>
        public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            // Passes no icon, whereas the other overload defaults to Information.
            return ShowMessage(message, buttons, MessageBoxIcon.None, caption);
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="buttons">
        /// The buttons.
        /// </param>
        /// <param name="icon">
        /// The icon.
        /// </param>
        /// <param name="caption">
        /// The caption.
        /// </param>
        /// <returns>
        /// Returns a value of <see cref="DialogResult"/> that indicates button on the dialog box that was clicked.
        /// </returns>
        public DialogResult ShowMessage(
            string message,
            MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.Information,
            string caption = null)
        {
            // A null or empty caption falls back to the product display name.
            if (string.IsNullOrEmpty(caption))
            {
                caption = Resource.DisplayProductName;
            }

            DialogResult result = DialogResult.None;
            // Invoke runs the delegate synchronously on the frame's UI thread, so result is set
            // before this method returns, even when the caller is on another thread.
            Frame.Dispatcher.Invoke(
                new Action(
                    () => {
                        // Wrapping the frame's native handle in a NativeWindow gives Windows Forms
                        // an owner, so the message box is parented to the WPF frame.
                        System.Windows.Forms.IWin32Window owner = new NativeWindow();
                        ((NativeWindow)owner).AssignHandle(new WindowInteropHelper(this.Frame).Handle);
                        result = System.Windows.Forms.MessageBox.Show(owner, message, caption, buttons, icon);
                    }));

            return result;
        }
    }
}
