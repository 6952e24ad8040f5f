using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Torlatix.LicenseServer.Setup.UI
{
    public static class Extension
    {
        /// <summary>
        /// Each log line starts with the runtime type of the owner, for example
        /// "Torlatix.LicenseServer.Setup.UI.InstallModel: ...".
        /// </summary>
        public static void Log(this object logOwner, LogLevel level, string message)
        {
            App.Current.Engine.Log(level, $"{logOwner.GetType()}: {message}");
        }
    }
}
