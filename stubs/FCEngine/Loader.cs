// Stand-in for the capture engine's loaders (a COM server that this machine can't have).
// `new InprocLoader()` and `new OutprocLoader()` create EngineLoaderStandIn, which hands out a plain
// C# engine model through ModelProxy. It takes the licence settings and does not model licensing.
using System.Runtime.InteropServices;
using System.Threading;

namespace FCEngine
{
    [ComImport, Guid("C000206B-0000-4AE2-B6DF-B9C873E9B78E"), CoClass(typeof(EngineLoaderStandIn))]
    public interface InprocLoader : IEngineLoader { }

    [ComImport, Guid("C000206B-0000-4AE2-B6DF-B9C873E9B78E"), CoClass(typeof(EngineLoaderStandIn))]
    public interface OutprocLoader : IEngineLoader { }

    public class EngineLoaderStandIn : InprocLoader, OutprocLoader, IWorkProcessControl
    {
        static int lastWorkProcessId;
        readonly int workProcessId = Interlocked.Increment(ref lastWorkProcessId);
        IEngine engine;

        public string CustomerProjectId { get; set; }
        public string LicensePath { get; set; }
        public string LicensePassword { get; set; }

        public IEngine GetEngine()
        {
            return engine ?? (engine = ModelProxy.Wrap<IEngine>(new StandIn.Engine()));
        }

        public void Unload()
        {
            engine = null;
        }

        public void SetPriorityClass(int DwPriorityClass) { }
        public void SetParentProcessId(int Id) { }
        public int GetWorkProcessId() { return workProcessId; }
    }
}
