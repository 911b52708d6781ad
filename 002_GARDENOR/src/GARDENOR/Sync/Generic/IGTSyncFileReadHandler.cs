using System.Collections.Generic;
using Shared.Sync;

namespace GARDENOR.Sync.Generic
{
    /// <summary>
    /// Reads the tree below the root a handler is made for (its constructor takes the root).
    /// </summary>
    public interface IGTSyncFileReadHandler
    {
        /// <summary>
        /// True while the root must not be synced.
        /// </summary>
        bool CheckForLockFile();

        /// <summary>
        /// The folders directly in path; none when path is missing.
        /// </summary>
        IEnumerable<string> GetDirectories(string path);

        /// <summary>
        /// The files directly in path; none when path is missing.
        /// </summary>
        IEnumerable<GTFileInfo> GetFiles(string path);

        bool IsDirectory(string path);
    }
}
