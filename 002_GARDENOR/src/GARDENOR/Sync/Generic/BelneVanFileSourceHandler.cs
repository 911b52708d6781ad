/*
 * Server side of a sync pass: Root is Source, and the lock-file check, the folder test and the
 * scan thread go straight to the read handler T or to the base's CreateScanThread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GARDENOR.Sync.Generic
{
    /// <summary>
    /// The server side of a sync pass.
    /// </summary>
    public class BelneVanFileSourceHandler<T> : BelneVanFileHandler<T> where T : IGTSyncFileReadHandler
    {
        public BelneVanFileSourceHandler(string source) : base(source)
        {
            Source = source;
        }

        public string Source { get; set; }
        /// <summary>
        /// Setting Source later moves Root for AddRootDir, exclusions and relative paths, but T
        /// keeps the root it was built with.
        /// </summary>
        protected override string Root => Source;

        public bool CheckForLockFile()
        {
            return Handler.CheckForLockFile();
        }

        public Thread CreateServerThread(string name, List<string> folders, List<string> excludeList, Action stop)
        {
            return CreateScanThread(name, folders, excludeList, stop);
        }

        public bool IsDirectory(string path)
        {
            return Handler.IsDirectory(path);
        }
    }
}
