/*
 * Hands out the file paths in one folder in consecutive chunks to concurrent callers. A cursor
 * guarded by locker marks how far the paths have been given out. allFiles is the lazy sequence
 * from EnumerateFiles, so each Count, Skip or ToArray reads the directory again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EnginesPool
{
    /// <summary>
    /// Reads files from the disk folder
    /// </summary>
    public class FolderSourceReader
    {
        private string folder;
        private IEnumerable<string> allFiles;
        /// <summary>
        /// Kept when the one-argument constructor is used.
        /// </summary>
        private int imagesChunkSize = 20;
        private int lastProcessingElement = 0;
        private readonly object locker = new object();

        public FolderSourceReader(string folder, int imagesChunkSize)
        {
            this.folder = folder;
            this.imagesChunkSize = imagesChunkSize;
            allFiles = System.IO.Directory.EnumerateFiles(folder);
        }

        public FolderSourceReader(string folder)
        {
            this.folder = folder;
            allFiles = System.IO.Directory.EnumerateFiles(folder);
        }

        /// <summary>
        /// Count of elements in the folder
        /// </summary>
        /// <returns>number of files</returns>
        public int FullSize()
        {
            return allFiles.Count();
        }

        public int ChunkSize()
        {
            return imagesChunkSize;
        }

        public string[] TryReadImagesChunk()
        {
            IEnumerable<string> files = null;
            lock (locker)
            {
                // Example: with a chunk size of 20, the cursor at 40 and 45 files, this yields the
                // paths at positions 40 to 44 and moves the cursor to 60.
                files = allFiles.Skip(lastProcessingElement).Take(imagesChunkSize);

                if (files != null && files.Count() > 0)
                    lastProcessingElement += imagesChunkSize;
            }

            // Skip has already captured this caller's cursor value, so the array can be built
            // outside the lock without overlapping another caller's range.
            string[] array = (files == null) ? null : files.ToArray();
            // An empty chunk becomes null, which signals that the folder is exhausted.
            return (array == null || array.Length == 0) ? null : array;
        }

        public bool IsFullyRead()
        {
            IEnumerable<string> remainingFiles = null;
            lock (locker)
            {
                remainingFiles = allFiles.Skip(lastProcessingElement);
            }
            // True when no file lies past the cursor.
            return (remainingFiles == null || remainingFiles.Count() == 0) ? true : false;
        }
    }
}
