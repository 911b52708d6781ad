/*
 * Keeps one GTEnvironmentWatcher per immediate subfolder of a depot directory, keyed by full path
 * in a concurrent dictionary. A dedicated thread starts watchers for the existing subfolders in
 * parallel, then watches the depot for folder name changes at its top level only. A created or
 * changed folder gets a watcher if none is keyed by its path, and a deleted folder has its watcher
 * removed and stopped. A rename adds the new path before stopping the old one. The thread then
 * blocks on CadDepotWaitEvent; once the event is set, it stops every remaining watcher and exits.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using NLog;

namespace evnetia.FileListGenerator
{
    public class GTCadDepotWatcher : IDisposable
    {
        private static readonly Logger Logger          = LogManager.GetCurrentClassLogger();
        public                  Thread CadDepotWatcher { get; }

        /// <summary>
        /// Set by Dispose or by the owning controller to end the watcher thread.
        /// </summary>
        public ManualResetEvent CadDepotWaitEvent { get; } = new ManualResetEvent(false);

        private readonly ConcurrentDictionary<string, GTEnvironmentWatcher> _watcher;
        private          FileSystemWatcher                                  _fileWatcher;

        public GTCadDepotWatcher(string dir)
        {
            _watcher = new ConcurrentDictionary<string, GTEnvironmentWatcher>();
            Logger.Info("Starting FileWatcher for {0}", dir);
            CadDepotWatcher = new Thread(() =>
            {
                // This blocks until a watcher exists for every current subfolder, so the depot
                // watcher starts only afterwards.
                Parallel.ForEach(Directory.GetDirectories(dir), CreateAndStartFileWatcher);
                _fileWatcher = new FileSystemWatcher(dir)
                {
                    NotifyFilter          = NotifyFilters.DirectoryName,
                    IncludeSubdirectories = false,
                    EnableRaisingEvents   = true
                };
                _fileWatcher.Created += CreateNew;
                _fileWatcher.Changed += CreateNew;
                _fileWatcher.Deleted += StopWatcher;
                _fileWatcher.Renamed += RenameWatcher;
                // The thread stays here until CadDepotWaitEvent is set, and only then runs
                // CleanUp.
                CadDepotWaitEvent.WaitOne(Timeout.Infinite);
                Logger.Info("Stopping FileWatcher for {0}", dir);
                CleanUp();
            });
            CadDepotWatcher.Start();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                CadDepotWaitEvent.Set();
                CadDepotWatcher.Join();
            }
            catch
            {
                // ignored
            }
            _fileWatcher.Dispose();
            CadDepotWaitEvent.Dispose();
        }

        /// <summary>
        /// Stops every watcher still in the dictionary without removing it.
        /// </summary>
        private void CleanUp()
        {
            foreach (var pair in _watcher)
            {
                Logger.Info("Stopping watcher {0}", pair.Key);
                pair.Value.Stop();
            }
        }

        private void CreateAndStartFileWatcher(string p)
        {
            Logger.Info("Starting FileWatcher for Folder {0}", p);
            // Keyed by the folder's full path, the same key the delete and rename handlers look
            // up. If the key already exists, TryAdd leaves the existing entry in place.
            _watcher.TryAdd(p, new GTEnvironmentWatcher(p));
        }

        private void CreateNew(object sender, FileSystemEventArgs e)
        {
            // Changed events fire for folders that are already watched; this check keeps them from
            // getting a second watcher.
            if (_watcher.ContainsKey(e.FullPath))
            {
                return;
            }

            CreateAndStartFileWatcher(e.FullPath);
        }

        /// <summary>
        /// A new watcher is created for the new path before the old one is removed and stopped. Any
        /// error from Stop is ignored so the handler finishes.
        /// </summary>
        private void RenameWatcher(object sender, RenamedEventArgs e)
        {
            Logger.Info("Rename FileWatcher {0} to {1}", e.OldFullPath, e.FullPath);
            CreateNew(sender, e);

            if (!_watcher.ContainsKey(e.OldFullPath))
            {
                return;
            }

            _watcher.TryRemove(e.OldFullPath, out var value);
            try
            {
                value.Stop();
            }
            catch
            {
                // ignored
            }
        }

        private void StopWatcher(object sender, FileSystemEventArgs e)
        {
            Logger.Info("Stopping FileWatcher {0} folder was deleted.",e.FullPath);
            if (!_watcher.ContainsKey(e.FullPath))
            {
                return;
            }

            _watcher.TryRemove(e.FullPath, out var value);
            try
            {
                value.Stop();
            }
            catch
            {
                // ignored
            }
        }
    }
}
