/*
 * A log sink for plain lines or format strings with arguments.
 */
namespace EnginesPool
{
    public interface ITracer
    {
        void WriteLine(string message);
        void WriteLine(string format, params object[] arg);
    }
}
