/*
 * Adapts a FolderSourceReader with a chunk size of 1 to IStreamReader. Each TryGetReadStream
 * claims one file and returns null once none are left.
 */
using FCEngine;

namespace EnginesPool
{
    /// <summary>
    /// TryGetReadStream() method provides access to read from folder with images
    /// </summary>
    public class FolderSourceStreamReader : IStreamReader
    {
        FolderSourceReader reader;

        public FolderSourceStreamReader(string folder)
        {
            reader = new FolderSourceReader(folder, 1);
        }

        public IReadStream TryGetReadStream()
        {
            string[] lastFiles = reader.TryReadImagesChunk();
            if (lastFiles == null)
                return null;

            // ReadStream loads the whole file in its constructor.
            return new ReadStream(lastFiles[0]);
        }

        public bool IsEmpty()
        {
            return reader.IsFullyRead();
        }

        public int FullSize()
        {
            return reader.FullSize();
        }
    }
}
