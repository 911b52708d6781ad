/*
 * Keeps a GTFileEventHandler for one directory alive on its own thread until ResetEvent is
 * signalled. The constructor starts that thread at once. Stop sets the event, joins the thread,
 * then stops and disposes the handler, and Dispose runs Stop before releasing the event.
 */
using System;
using System.Linq;
using System.Threading;
using NLog;
using dalsavik;

namespace evnetia.FileListGenerator
{
    public class GTEnvironmentWatcher : IDisposable
    {
        /// <summary>
        /// Created unsignalled. Setting it from outside also ends the thread, but only Stop
        /// disposes the handler.
        /// </summary>
        public ManualResetEvent ResetEvent { get; } = new ManualResetEvent(false);

        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly Thread _t;
        private GTFileEventHandler _fileEventHandler = null;

        public GTEnvironmentWatcher(string dir)
        {
            _t = new Thread(() =>
            {
                Logger.Info("Starting watcher thread for {0}", dir);

                _fileEventHandler = new GTFileEventHandler(dir, true, true);

                // A timeout of -1 waits indefinitely, so the thread idles here until the event is
                // set.
                ResetEvent.WaitOne(-1);
                Logger.Info("Stopped watcher thread for {0}", dir);
            });

            _t.Start();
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
            catch { }
            // Reached even if Stop throws, so the event is always released.
            ResetEvent.Dispose();
        }

        public void Stop()
        {
            try
            {
                ResetEvent.Set();
                // Joining first guarantees the thread has finished assigning _fileEventHandler, so
                // the handler it created is the one stopped and disposed here.
                _t.Join();
                _fileEventHandler.Stop();
                _fileEventHandler.Dispose();
            }
            catch
            {
            }
        }
    }
}
