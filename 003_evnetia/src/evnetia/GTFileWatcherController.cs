/*
 * Starts the depot watcher from a thread of its own and keeps that thread alive until Stop. The
 * thread takes the grandparent of the application's base directory and watches its caddepot
 * subfolder. For a base directory of C:\App\bin\Release\, that folder is C:\App\caddepot.
 */
using System;
using System.IO;
using System.Threading;
using NLog;

namespace evnetia
{
    public class GTFileWatcherController : IDisposable
    {
        private static readonly                 Logger                          Logger = LogManager.GetCurrentClassLogger();
        
        private evnetia.FileListGenerator.GTCadDepotWatcher         _cadDepotWatcher;
        private readonly Thread                 _controllerThread;
        private readonly ManualResetEvent       _waitingEvent = new ManualResetEvent(false);

        public GTFileWatcherController()
        {
            Logger.Info("Start controller Thread");
            _controllerThread = new Thread(() =>
            {
                var basePath = Directory
                    .GetParent(AppDomain.CurrentDomain.BaseDirectory)
                    ?.Parent?.Parent?.FullName;
                if (basePath == null)
                {
                    // The exception ends only this thread; _cadDepotWatcher then stays unset.
                    throw new InvalidOperationException("Can not find caddepot");
                }
                var folder = Path.Combine(basePath, "caddepot");
                Logger.Info("Search folder {0}", folder);
                _cadDepotWatcher = new evnetia.FileListGenerator.GTCadDepotWatcher(folder);
                _waitingEvent.WaitOne(Timeout.Infinite);
                Logger.Info("Controller thread stopped");
            });
            _controllerThread.Start();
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
                Stop();
            }
            catch
            {
                // ignored
            }
            _waitingEvent.Dispose();
        }

        /// <summary>
        /// Stops in order: it signals the depot watcher and waits until its thread has stopped
        /// every environment watcher, then releases and joins the controller thread. It blocks
        /// until all of these threads have finished.
        /// </summary>
        public void Stop()
        {
            _cadDepotWatcher.CadDepotWaitEvent.Set();
            _cadDepotWatcher.CadDepotWatcher.Join();
            _waitingEvent.Set();
            _controllerThread.Join();
        }
    }
}
