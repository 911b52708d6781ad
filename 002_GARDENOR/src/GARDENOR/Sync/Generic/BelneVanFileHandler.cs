using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net;
using Shared;
using Shared.Extensions;
using Shared.Sync;
using AppStatus = Shared.AppStatus;

namespace GARDENOR.Sync.Generic
{
    /// <summary>
    /// What both sides of a sync pass share: the folders and files found below the root, read
    /// through the handler T. All paths are full paths.
    /// </summary>
    public abstract class BelneVanFileHandler<T> where T : IGTSyncFileReadHandler
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(BelneVanFileHandler<T>));

        protected BelneVanFileHandler(string root)
        {
            Handler = (T)Activator.CreateInstance(typeof(T), root);
        }

        public IEnumerable<string> Directories { get; set; } = new List<string>();
        public ConcurrentQueue<GTFileInfo> Files { get; set; } = new ConcurrentQueue<GTFileInfo>();
        protected T Handler { get; }
        protected abstract string Root { get; }

        /// <summary>
        /// Only a root that is there: a server listing that can't be read stays empty.
        /// </summary>
        public void AddRootDir()
        {
            if (Handler.IsDirectory(Root)) Directories = Directories.Concat(new[] { Root }).ToList();
        }

        /// <summary>
        /// Lists the files directly in each of the Directories, replacing Files.
        /// </summary>
        public Thread CreateAnalyzerThread(string name, Action stop)
        {
            return new Thread(() =>
            {
                var files = new ConcurrentQueue<GTFileInfo>();
                try
                {
                    foreach (var directory in Directories)
                    {
                        if (IsPaused(stop)) break;
                        files.AddRange(Handler.GetFiles(directory));
                    }
                }
                catch (Exception e)
                {
                    Logger.ErrorFormat("{0}: error reading the files of {1}: {2}", name, Root, e.Message);
                    stop();
                }

                Files = files;
            });
        }

        /// <summary>
        /// The top folders of the root whose names are not excluded.
        /// </summary>
        public virtual IEnumerable<string> GetDirsToWatch(string name, List<string> excludedDirectories, bool unknownFolder)
        {
            return Handler.GetDirectories(Root)
                .Where(d => !excludedDirectories.Contains(System.IO.Path.GetFileName(d), StringComparer.OrdinalIgnoreCase))
                .ToList();
        }

        public List<string> MakeFilesRelative()
        {
            return Files.Select(f => MakeRelative(f.FullName)).ToList();
        }

        public List<string> MakeRelative()
        {
            return Directories.Select(MakeRelative).ToList();
        }

        /// <summary>
        /// Lists the given folders and everything below them into Directories and Files; returns
        /// the number of folders found.
        /// </summary>
        public int ScanFolder(string name, IEnumerable<string> directories, Action stop)
        {
            return ScanFolder(name, directories, null, stop);
        }

        /// <summary>
        /// Lists the subfolders of path and their files, and the files directly in path.
        /// </summary>
        public void SearchExplicitFolderRecursive(string name, string path, Action stop)
        {
            ScanFolder(name, Handler.GetDirectories(path), stop);
            Files.AddRange(Handler.GetFiles(path));
        }

        /// <summary>
        /// Lists the given folders that exist, leaving out the excluded ones (relative to the
        /// root) with all below them.
        /// </summary>
        protected Thread CreateScanThread(string name, List<string> folders, List<string> excludeList, Action stop)
        {
            var excluded = (excludeList ?? new List<string>()).Select(e => System.IO.Path.Combine(Root, e)).ToList();
            return new Thread(() => ScanFolder(name, folders.Where(Handler.IsDirectory), excluded, stop));
        }

        protected static bool IsPaused(Action stop)
        {
            if (!GTGlobals.AppStatus.Contains(AppStatus.GTAppStates.SyncPaused)) return false;
            stop();
            return true;
        }

        private int ScanFolder(string name, IEnumerable<string> directories, List<string> excluded, Action stop)
        {
            var dirs = new ConcurrentQueue<string>();
            var files = new ConcurrentQueue<GTFileInfo>();
            try
            {
                var toScan = new Stack<string>(directories);
                while (toScan.Count > 0 && !IsPaused(stop))
                {
                    var directory = toScan.Pop();
                    if (excluded != null && excluded.Contains(directory, StringComparer.OrdinalIgnoreCase)) continue;
                    dirs.Enqueue(directory);
                    files.AddRange(Handler.GetFiles(directory));
                    foreach (var sub in Handler.GetDirectories(directory)) toScan.Push(sub);
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("{0}: error searching {1}: {2}", name, Root, e.Message);
                stop();
            }

            Directories = dirs;
            Files = files;
            return dirs.Count;
        }

        private string MakeRelative(string path)
        {
            return path.Length > Root.Length ? path.Substring(Root.Length + 1) : "";
        }
    }
}
