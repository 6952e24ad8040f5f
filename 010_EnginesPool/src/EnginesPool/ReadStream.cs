/*
 * Serves a file's bytes to the engine in pieces. The constructor reads the whole file into memory,
 * and Read copies out the next part.
 */
using System;
using System.IO;

namespace EnginesPool
{
    internal class ReadStream : FCEngine.IReadStream
    {
        int currentPos = 0;
        byte[] bytes;
        byte[] buf;

        public ReadStream(string fileName)
        {
            using (FileStream stream = File.Open(fileName, FileMode.Open))
            {
                int length = (int)stream.Length;
                bytes = new byte[length];
                stream.Read(bytes, 0, length);
            }
        }

        public int Read(out byte[] data, int count)
        {
            if (buf == null || buf.Length < count)
            {
                // The buffer is reused and grows only when count exceeds it. data is always that
                // same array, so each result must be used before the next Read.
                buf = new byte[count];
            }
            // Example: a 10-byte file read with count 4 returns 4, 4, 2 and then 0.
            int read = Math.Min(count, bytes.Length - currentPos);
            if (read > 0)
            {
                Buffer.BlockCopy(bytes, currentPos, buf, 0, read);
                currentPos += read;
            }
            data = buf;
            return read;
        }

        public void Close()
        {
            bytes = null;
            buf = null;
        }
    }
}
