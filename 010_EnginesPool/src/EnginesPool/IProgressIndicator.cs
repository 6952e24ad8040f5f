namespace EnginesPool
{
    /// <summary>
    /// Uses by EnginePoolManager
    /// </summary>
    public interface IProgressIndicator
    {
        /// <summary>
        /// Called from several worker threads, once per task, so it may run concurrently.
        /// </summary>
        void OnChunkProcessed();
    }
}
