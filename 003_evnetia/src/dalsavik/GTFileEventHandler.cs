/*
 * Watches a root directory tree and passes filtered file and folder events to a GTFileWorkerQueue,
 * which does the actual work. The queue is built first, even when watch is false. Building it
 * writes the initial tree and starts its thread. When watch is false no watcher exists, so only
 * the queue's initial output is produced. Stop halts the queue's thread and Dispose releases only
 * the watcher, so an owner needs to call both.
 */
using System;
using System.IO;
using dalsavik.Logging;
using NLog;

namespace dalsavik
{
    public class GTFileEventHandler : IDisposable
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly FileSystemWatcher _fileSystemWatcher;
        private readonly GTFileWorkerQueue _workerQueue;

        public GTFileEventHandler(string rootDir, bool watch, bool noHash)
        {
            _workerQueue = new GTFileWorkerQueue(rootDir, noHash);
            Logger.Info("Starting FileSystemWatcher {0}", rootDir);
            if (!watch)
            {
                return;
            }
            
            // 64 KB is the largest buffer the watcher accepts. Events from every subfolder share
            // it, and a burst larger than the buffer is lost.
            _fileSystemWatcher = new FileSystemWatcher(rootDir)
            {
                InternalBufferSize = 1024 * 64,
                NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.DirectoryName,
                IncludeSubdirectories = true
            };
            _fileSystemWatcher.Changed += OnChanged;
            _fileSystemWatcher.Created += OnChanged;
            _fileSystemWatcher.Deleted += OnChanged;
            _fileSystemWatcher.Renamed += OnRenamed;
            // Raising is enabled only after every handler is attached, so no early event goes
            // unhandled.
            _fileSystemWatcher.EnableRaisingEvents = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            _fileSystemWatcher?.Dispose();
        }

        public void Stop()
        {
            _workerQueue.StopThread();
        }

        /// <summary>
        /// e.Name is the path relative to the root, so the prefix tests match only items directly
        /// in the root. Those items are the queue's own json and zip output and its lock file,
        /// which would otherwise feed events back into the queue. The suffix tests match at any
        /// depth, e.g. sub\Thumbs.db.
        /// </summary>
        private static bool Excluded(FileSystemEventArgs e)
        {
            //// Files.
            if(e.Name.StartsWith(GTFileWorkerQueue.JFilePrefix, StringComparison.OrdinalIgnoreCase))                    { return true; }

            if(e.Name.StartsWith(GTFileWorkerQueue.SyncLockFileName, StringComparison.OrdinalIgnoreCase))               { return true; }
            if(e.Name.StartsWith("serveronly",                       StringComparison.OrdinalIgnoreCase))               { return true; }
            if(e.Name.ToLower().   EndsWith("Thumbs.db",             StringComparison.OrdinalIgnoreCase))               { return true; }
            if(e.Name.ToLower().   EndsWith("~tmp",                  StringComparison.OrdinalIgnoreCase))               { return true; }

            return false;
        }
        
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            if(Excluded(e))
            {
                return;
            }
            //Register only a changed file not a changed folder
            if (Directory.Exists(e.FullPath) && e.ChangeType == WatcherChangeTypes.Changed)
            {
                return;
            }

            // Created and Deleted events reach this point too. The queue applies none of them
            // directly; it rebuilds its whole tree instead.
            _workerQueue.Enqueue(new GTFileEvent(e));
        }

        private void OnRenamed(object sender, RenamedEventArgs e)
        {
            if(Excluded(e))
            {
                return;
            }
            
            _workerQueue.Enqueue(new GTFileEvent(e));
        }
    }
}
