using System.Collections.Generic;
using System.IO;
using System.Linq;
using GARDENOR.Sync.Generic;
using Shared.Sync;
using Shared.Util;

namespace GARDENOR.Sync
{
    /// <summary>
    /// Reads and writes a tree straight on disk.
    /// </summary>
    public class GTFileSystemHandler : IGTSyncFileWriteHandler
    {
        /// <summary>
        /// TELLAREX's update wizard holds it in the database folder while it updates a stage.
        /// </summary>
        internal const string LockFile = ".lock";

        private readonly string _root;

        public GTFileSystemHandler(string root)
        {
            _root = root;
        }

        public bool CheckForLockFile()
        {
            // false is passed through to GetDatabaseFolder.
            return File.Exists(Path.Combine(GTAppUtil.GetDatabaseFolder(_root, false), LockFile));
        }

        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public void DeleteDirectory(string path)
        {
            GTFileUtil.DeleteFolder(path);
        }

        public void DeleteFile(string path)
        {
            GTFileUtil.Delete(path, true, false);
        }

        public IEnumerable<string> GetDirectories(string path)
        {
            // A missing folder gives no subfolders rather than an error.
            return Directory.Exists(path) ? Directory.GetDirectories(path) : new string[0];
        }

        public IEnumerable<GTFileInfo> GetFiles(string path)
        {
            // The list is read at once, so later changes on disk do not show in it.
            return Directory.Exists(path)
                ? new DirectoryInfo(path).GetFiles().Select(f => new GTFileInfo(f)).ToList()
                : new List<GTFileInfo>();
        }

        public bool IsDirectory(string path)
        {
            return Directory.Exists(path);
        }
    }
}
