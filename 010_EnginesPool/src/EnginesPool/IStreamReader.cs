/*
 * A shared source of image streams that pool workers drain.
 */
namespace EnginesPool
{
    public interface IStreamReader
    {
        FCEngine.IReadStream TryGetReadStream();
        bool IsEmpty();
    }
}
