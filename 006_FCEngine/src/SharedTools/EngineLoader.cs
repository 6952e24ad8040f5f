using System;
using FCEngine;

namespace SharedTools
{
    /// <summary>
    /// Loads the engine in this process with the licence values of the samples' settings, and
    /// unloads it on Dispose.
    /// </summary>
    public class EngineLoader : IDisposable
    {
        private IEngineLoader loader;

        public EngineLoader()
        {
            loader = new InprocLoader();
            loader.CustomerProjectId = FceConfig.GetCustomerProjectId();
            loader.LicensePath = FceConfig.GetLicensePath();
            loader.LicensePassword = FceConfig.GetLicensePassword();
            Engine = loader.GetEngine();
        }

        public IEngine Engine { get; private set; }

        public void Dispose()
        {
            if (loader != null)
            {
                Engine = null;
                loader.Unload();
                loader = null;
            }
        }
    }
}
