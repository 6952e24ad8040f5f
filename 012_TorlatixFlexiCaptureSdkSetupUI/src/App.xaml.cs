/*
 * Hosts the setup UI inside the WiX Burn engine. Run first relaunches the process elevated when it
 * lacks administrator rights. It then loads package metadata from an XML file beside the assembly,
 * builds the Model from the command line, shows the Frame window and starts the Model's first page
 * transition. A WPF dispatcher loop runs until it is shut down, and then the engine is told to
 * quit with an exit code based on Model.HasErrors. The static Current property exposes this
 * instance to pages only while Run is executing.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Threading;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
using System.Windows.Interop;

[assembly: BootstrapperApplication(typeof(Torlatix.FlexiCaptureSdk.Setup.UI.App))]

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    public class App : BootstrapperApplication
    {
        public App()
        {

        }

        /// <summary>
        /// Set at the start of Run and cleared at its end; pages reach App, Engine and Model
        /// through it, so they work only while Run is executing.
        /// </summary>
        internal static App Current { get; private set; }
        
        internal BootstrapperApplicationData BootstrapperApplicationData { get; private set; }

        internal Model Model { get; private set; }

        internal Frame Frame { get; private set; }

        protected override void Run()
        {
            Current = this;
            try
            {
                this.Log(LogLevel.Verbose, "App is ready.");

                // RunAsAdministrator ends the process instead of returning, so everything after
                // this block runs only in an elevated process.
                if (!IsRunAsAdmin())
                {
                    this.Log(LogLevel.Verbose, Resource.Detect_Admin_Rights_Required);
                    RunAsAdministrator();
                }

                // Loading throws if the XML file is missing or malformed; the catch below then
                // quits the engine with the exception's HResult.
                BootstrapperApplicationData = LoadBootstrapperApplicationData();
                Model = new Model();
                Model.LoadCommandLineParams();

                this.RegisterBegin += App_RegisterBegin;
                this.RegisterComplete += App_RegisterComplete;
                this.UnregisterBegin += App_UnregisterBegin;
                this.UnregisterComplete += App_UnregisterComplete;

                CreateFrame();
                // Runs with no current page, after the Frame exists and before the message loop
                // starts.
                Model.PageExit(null, UiStateProcessor.PageExit.Next);

                // Blocks this thread until the dispatcher is shut down; the Quit call below runs
                // only after that.
                RunMessageLoop();

                // The unchecked cast turns 0xFFFFFFFF into -1, the failure code; 0 reports
                // success.
                Engine.Quit(Model.HasErrors ? unchecked((int)0xFFFFFFFF) : 0);
            }
            catch (Exception e)
            {
                this.Log(LogLevel.Error, $"App failed: {e}");
                this.Log(LogLevel.Error, "App failed: " + e.StackTrace);
                // Exceptions thrown anywhere in setup, including inside the message loop, end
                // here, and the engine exits with the exception's HResult instead of -1.
                Engine.Quit(e.HResult);
            }
            Current = null;
        }

        private void App_UnregisterComplete(object sender, UnregisterCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, $"{nameof(App_UnregisterComplete)} executed {e.Status}.");
        }

        private void App_UnregisterBegin(object sender, UnregisterBeginEventArgs e)
        {
            this.Log(LogLevel.Verbose, $"{nameof(App_UnregisterBegin)} executed.");
        }

        private void App_RegisterComplete(object sender, RegisterCompleteEventArgs e)
        {
            this.Log(LogLevel.Verbose, $"{nameof(App_RegisterComplete)} executed {e.Status}.");
        }

        private void App_RegisterBegin(object sender, RegisterBeginEventArgs e)
        {
            this.Log(LogLevel.Verbose, $"{nameof(App_RegisterBegin)} executed.");
        }

        private BootstrapperApplicationData LoadBootstrapperApplicationData()
        {
            var location = GetType().Assembly.Location;
            var dir = System.IO.Path.GetDirectoryName(location);
            var path = System.IO.Path.Combine(dir, "BootstrapperApplicationData.xml");
            var doc = new XmlDocument();
            doc.Load(path);
            this.Log(LogLevel.Verbose, "BootstrapperApplicationData is loaded from " + path + ".");
            return new BootstrapperApplicationData(doc);
        }

        private void CreateFrame()
        {
            // Show is called even in silent mode so the window gets a native handle, which
            // ShowMessage uses as the message box owner; Hide then removes the window from the
            // screen.
            Frame = new Frame();
            Frame.Show();
            if (Model.IsSilentMode)
            {
                Frame.Hide();
            }
            this.Log(LogLevel.Verbose, $"Frame is ready. Display = {Command.Display}.");
        }

        private void RunMessageLoop()
        {
            this.Log(LogLevel.Verbose, "Message loop is started.");
            Dispatcher.Run();
            this.Log(LogLevel.Verbose, "Message loop is finished.");
        }

        /// <summary>
        /// Delegates with MessageBoxIcon.None, unlike the other overload, whose icon defaults to
        /// Asterisk.
        /// </summary>
        public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return ShowMessage(message, buttons, MessageBoxIcon.None, caption);
        }

        public DialogResult ShowMessage(string message, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Asterisk, string caption = null)
        {
            if (string.IsNullOrEmpty(caption))
            {
                caption = Resource.DisplayProductName;
            }

            var result = DialogResult.None;

            // Invoke runs the box synchronously on the Frame's thread, so a caller on another
            // thread waits for the user's answer, which the closure stores in result.
            Frame.Dispatcher.Invoke(() =>
            {
                // NativeWindow wraps the WPF window's handle so the WinForms MessageBox can take
                // it as its owner and open modal to it.
                System.Windows.Forms.IWin32Window window = new NativeWindow();
                ((NativeWindow)window).AssignHandle(new WindowInteropHelper(Frame).Handle);
                result = MessageBox.Show(window, message, caption, buttons, icon);
            });
            return result;
        }

        public static bool IsRunAsAdmin()
        {
            var wi = WindowsIdentity.GetCurrent();
            var wp = new WindowsPrincipal(wi);

            return wp.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Restarts the bundle from its original source folder through the runas verb, which asks
        /// Windows for elevation. The command line is rebuilt so the new process keeps the same log
        /// file, UI level, action and restart option. For example, a quiet uninstall gets the
        /// original arguments plus -log "&lt;log&gt;" /quiet /uninstall. This process exits with
        /// code 0 whether the start succeeds or throws, for instance when the user declines the
        /// elevation prompt.
        /// </summary>
        public void RunAsAdministrator()
        {
            var executableDir = Engine.StringVariables["WixBundleOriginalSourceFolder"];
            var moduleName = Process.GetCurrentProcess().MainModule.ModuleName;
            var executablePath = Path.Combine(executableDir, moduleName);
            var paramsAdd = $" -log \"{Engine.StringVariables["WixBundleLog"]}\"";

            if (Command.Display == Display.Passive)
                paramsAdd += " /passive";
            if (Command.Display == Display.None)
                paramsAdd += " /quiet";
            if (Command.Action == LaunchAction.Repair)
                paramsAdd += " /repair";
            if (Command.Action == LaunchAction.Uninstall)
                paramsAdd += " /uninstall";
            if (Command.Restart == Restart.Never) // means suppress
                paramsAdd += " /norestart";

            var info = new ProcessStartInfo
            {
                UseShellExecute = true,
                WorkingDirectory = executableDir,
                FileName = executablePath,
                Verb = "runas",
                Arguments = Command.CommandLine + paramsAdd
            };

            try
            {
                Process.Start(info);
            }
            catch (Exception)
            {
                Environment.Exit(0);
            }

            Environment.Exit(0);
        }
    }
}
