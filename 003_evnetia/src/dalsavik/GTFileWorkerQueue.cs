/*
 * Keeps an in-memory tree of a root directory and publishes it as a zipped JSON file inside that
 * directory, updated from queued file events on its own worker thread. The constructor builds the
 * tree and writes the zip synchronously before starting the thread. Each Enqueue resets a
 * countdown in seconds and signals the worker. The worker creates a .syncLock file, waits until
 * the countdown reaches zero and then drains the queue, patching the tree for Changed and Renamed
 * events. Any other event, and any failure, marks the tree invalid, and an invalid tree is rebuilt
 * from disk before the zip is rewritten. StopThread sets an interrupt flag that the worker checks
 * between batches.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using lanvivik;
using Newtonsoft.Json;
using NLog;

namespace dalsavik
{
    public class GTFileWorkerQueue : IDisposable
    {
        /// <summary>
        /// This prefix is shared with GTFileEventHandler so that events for both the json and the
        /// zip are ignored.
        /// </summary>
        public const               string               JFilePrefix               = "gardenor_filetree_structure";
        public const               string               JFile                     = "gardenor_filetree_structure.json";
        public const               string               JZipFile                  = "gardenor_filetree_structure.zip";
        public const               string               SyncLockFileName          = ".syncLock";
        private static readonly    Logger               Logger                    = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static, so one lock is shared by every queue in the process.
        /// </summary>
        private static readonly    object               GcLock                    = new object();
        private readonly           string               _caddepotPath;
        private readonly           bool                 _noHash;
        private readonly           string               _rootDir;
        private readonly           string               _syncLockFile;
        private readonly           Thread               _workerThread;
        /// <summary>
        /// Filled by the watcher's event threads through Enqueue and drained only by the worker
        /// thread.
        /// </summary>
        private readonly ConcurrentQueue<GTFileEvent>   _fileEventQueue = new ConcurrentQueue<GTFileEvent>();
        private                    GTMetaData           _dirObjs;
        /// <summary>
        /// Seconds of quiet still required before a batch is drained. Enqueue sets it back to
        /// DefaultDelay, and DoWork counts it down once a second.
        /// </summary>
        private                    int                  _delay             = DefaultDelay;
        private                    bool                 _isInterrupted;
        /// <summary>
        /// Cleared whenever an event cannot be applied to the in-memory tree; Dequeue then rebuilds
        /// the tree from disk before writing.
        /// </summary>
        private                    bool                 _isValid = true;
        private                    ManualResetEvent     _signalEvent = new ManualResetEvent(false);
        /// <summary>
        /// Static and read on every Enqueue, so a change affects all queues from their next event
        /// on.
        /// </summary>
        public static              int                  DefaultDelay      { get; set; } = 10;

        public GTFileWorkerQueue(string rootDir, bool noHash)
        {
            _rootDir           = rootDir;
            _noHash            = noHash;
            // The tree is built relative to the root's parent. For a root of D:\caddepot\projA
            // that parent is D:\caddepot.
            _caddepotPath      = Directory.GetParent(_rootDir).FullName;
            _syncLockFile      = Path.Combine(_rootDir, SyncLockFileName);
            Logger.Info("Starting Queue {0}", rootDir);
            // Init Directory Tree First time
            _dirObjs = new GTMetaData(_rootDir, 0, _caddepotPath, _noHash);
            // Write Json and zip it
            WriteJson();

            // The thread starts only after the tree exists and the first zip is written, so the
            // worker never sees _dirObjs unset.
            _workerThread = new Thread(WaitForEvent);
            _workerThread.Start();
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
                StopThread();
            }
            catch
            {
                // ignored
            }

            // The event is disposed only after StopThread has joined the worker, so nothing waits
            // on it any more.
            _signalEvent.Dispose();
        }

        public void Enqueue(GTFileEvent fileEvent)
        {
            // Resetting first restarts the quiet period. With DefaultDelay 10 and an event
            // arriving at 7 seconds left, the countdown goes back to 10, so a batch starts only
            // after 10 seconds with no events.
            Interlocked.Exchange(ref _delay, DefaultDelay);
            _fileEventQueue.Enqueue(fileEvent);
            // WaitOne(0) only tests the state; it does not block.
            if (!_signalEvent.WaitOne(0))
            {
                _signalEvent.Set();
            }
        }
            
        /// <summary>
        /// The worker checks the flag only between batches, so Join waits for a running batch,
        /// countdown included, to finish. Any exception is swallowed, such as Set on an event
        /// already disposed by an earlier Dispose.
        /// </summary>
        public void StopThread()
        {
            try
            {
                _isInterrupted = true;
                _signalEvent.Set();
                _workerThread.Join();
            }
            catch (Exception)
            {
                
            }
        }
        

        /// <summary>
        /// Drains the queue into the in-memory tree and then writes the zip. It returns false when
        /// a new event arrived during the drain, leaving the rest queued and the tree unwritten;
        /// DoWork then counts down again and calls it anew.
        /// </summary>
        private bool Dequeue()
        {
            while (_fileEventQueue.Count > 0)
            {
                //dequeue the item while also removing it from the queue
                if (!_fileEventQueue.TryDequeue(out var fileEvent))
                {
                    break;
                }

                //check if event is a Rename-Event
                if (fileEvent.ChangeType == WatcherChangeTypes.Renamed)
                {
                    //check for a valid path
                    OnRenamed(fileEvent);
                }
                else if (fileEvent.ChangeType == WatcherChangeTypes.Changed)
                {
                    //check for a valid path
                    OnChanged(fileEvent);
                }
                else
                {
                    // Created, Deleted and any other change types are not applied directly; they
                    // force a full rebuild.
                    _isValid = false;
                    Logger.Debug("DequeueEvent is no Rename and no Change Event IsValid:{0}",_isValid);
                }
                // _delay is nonzero only if Enqueue ran after the countdown ended.
                if (_delay == 0)
                {
                    continue;
                }

                return false;
            }

            try
            {
                Logger.Debug("isValid(Dequeue nach While): "+ _isValid);
                // A rebuild re-reads the whole tree from disk with the constructor's arguments,
                // discarding every incremental update. _isValid is set again only after the
                // rebuild succeeds, so a failed rebuild is retried in the next batch.
                if (!_isValid)
                {
                    _dirObjs = new GTMetaData(_rootDir, 0, _caddepotPath, _noHash);
                    _isValid = true;
                    Logger.Debug("isValid(Dequeue neues Objekt): "+ _isValid);
                }

                WriteJson();
            }
            catch (Exception e)
            {
                //zipping sometimes fails (corrupt files)
                Logger.Debug(e);
                Logger.Info("Can not create Json File");
                // WriteJson catches its own errors, so this handler mainly sees a failed rebuild;
                // the out-of-date zip is then removed.
                File.Delete(Path.Combine(_rootDir, JZipFile));
            }
            
            
            //delete lock file and start again
            if (File.Exists(_syncLockFile))
            {
                File.Delete(_syncLockFile);
            }

            return true;
        }

        /// <summary>
        /// Runs one batch: it marks the batch with a fresh lock file and waits out the quiet
        /// period. It repeats the countdown for as long as Dequeue reports that new events arrived.
        /// With DefaultDelay 10, events at 0 s and 4 s start the drain at about 14 s.
        /// </summary>
        private void DoWork()
        {
            if (File.Exists(_syncLockFile))
            {
                File.Delete(_syncLockFile);
            }

            try
            {
                using (File.Create(_syncLockFile))
                {
                    // do nothing
                }
            }
            catch (DirectoryNotFoundException)
            {
                // The project folder was deleted; the depot watcher stops this queue.
            }

            do
            {
                while (_delay > 0)
                {
                    Thread.Sleep(1000);
                    Interlocked.Decrement(ref _delay);
                }
            }
            while (!Dequeue());
        }


        /// <summary>
        /// Applies a changed file to the tree by walking its relative path. A path that no longer
        /// exists as a file, such as a deleted one, marks the tree for rebuild instead. Example:
        /// for root D:\caddepot\projA and Name sub\a.dwg, ParseObjects gets [sub, a.dwg], basePath
        /// D:\caddepot\projA\ and the file's full path as its nuName.
        /// </summary>
        private void OnChanged(GTFileEvent e)
        {
            Logger.Info(" ***********************");
            Logger.Debug("OnChangedEvent: ");
            Logger.Info("ChangeType: {0} Name: {1} FullPath: {2}", e.ChangeType, e.Name, e.FullPath);
            Logger.Debug("isValid(Change): {0} ", _isValid);
            if (!File.Exists(e.FullPath))
            {
                //On rename events sometimes the FileSystemWatcher sends an additional change event
                //with an invalid path. this event should be ignored because the invalid change can
                // not provide the full file path and would result in a missing file entry in the json
                Logger.Debug("File/Folder does not exist: {0} Running Eventtype: {1}", e.FullPath, e.ChangeType);
                _isValid = false;
                Logger.Debug("sValid(OnChangedFileExist): "+ _isValid);
                return;
            }

            if (File.GetAttributes(e.FullPath).HasFlag(FileAttributes.Directory))
            {
                Logger.Debug("File flagged: {0} Running Eventtype: {1}", e.FullPath, e.ChangeType);
                return;
            }

            try
            {
                var nuName     = e.FullPath.Replace(e.Name, string.Empty);
                var nameList   = new List<string>(e.Name.Split('\\'));
                Logger.Debug("ParseChangedObjects");
                Logger.Debug("NameList[0]: {0} ToBeRootName: {1} ToBeBasePath: {2} ToBeNuName: {3} ",nameList[0],_dirObjs.Name,nuName, e.FullPath);
                ParseObjects(nameList, _dirObjs, nuName, e.FullPath);
            }
            catch (Exception ex)
            {
                Logger.Info("On Change Fail");
                Logger.Debug(ex);
                _isValid = false;
            }
            Logger.Debug("IsValid(OnChangedEnde):{0}",_isValid);
        }

        /// <summary>
        /// Finds the tree node under the old relative name and rebuilds it from the new full path;
        /// both files and folders qualify. Example: for OldName sub\a.dwg and Name sub\b.dwg,
        /// nameList is [sub, a.dwg], and node a.dwg is rebuilt from the full path ending in
        /// sub\b.dwg.
        /// </summary>
        private void OnRenamed(GTFileEvent e)
        {
            Logger.Info("***********************");
            Logger.Debug("OnRenamedEvent: ");
            Logger.Info("ChangeType: {0} Name: {1} OldName: {2} FullPath: {3} OldFullPath: {4}", e.ChangeType, e.Name, e.OldName,e.FullPath,e.OldFullPath);
            Logger.Debug("isValid(Rename): {0} ", _isValid);
            if (!File.Exists(e.FullPath) && !Directory.Exists(e.FullPath))
            {
                //On rename events sometimes the FileSystemWatcher sends an additional change event
                //with an invalid path. this event should be ignored because the invalid change can
                // not provide the full file path and would result in a missing file entry in the json
                Logger.Debug("File does not exist: {0} Running Eventtype: {1}", e.FullPath, e.ChangeType);
                _isValid = false;
                Logger.Debug("IsValid(File.ExistsOnRenamed):" + _isValid);
                return;
            }

            try
            {
                Logger.Debug("Running Eventtype: {0}", e.ChangeType);
                var fullPath = e.FullPath;
                //skip gardenor_filetree_structure.json for changes to prevent a recursion loop
                //change events from the json file replace itself during generation
                if (Path.GetFileName(e.OldFullPath) != JFile)
                {
                    //NU Path: caddepot
                    var nuFolder = e.FullPath.Replace(e.Name, string.Empty);
                    var nameList = new List<string>(e.OldName.Split('\\'));
                    // nuFolder is what remains of the full path once Name is removed: the watched
                    // root with a trailing separator. The rename is applied only when this matches
                    // the tree root's FullName, ignoring backslashes at either end; otherwise the
                    // event changes nothing.
                    if (nuFolder.Trim('\\') == _dirObjs.FullName.Trim('\\'))
                    {
                        ParseObjects(nameList, _dirObjs, nuFolder, fullPath);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Info("On Renamed Fail");
                Logger.Debug(ex);
                _isValid = false;
            }
            Logger.Debug("IsValid(OnRenamedEnde):" + _isValid);
        }

        /// <summary>
        /// Walks nameList one segment per level. Each call finds the child of root whose Name
        /// equals the first segment, compared case-sensitively, removes that segment from the
        /// shared list and recurses. When only one segment is left, it rebuilds that node in place
        /// from nuName as a file or folder, according to the node's stored Type. Any failure,
        /// including a missing node, clears _isValid so the batch ends with a full rebuild.
        /// </summary>
        private void ParseObjects(IList<string> nameList, GTMetaData root, string basePath, string nuName)
        {
            try
            {
                Logger.Debug("InParseObjectsMethode: ");
                Logger.Debug("NameList.First: {0} NameList.Last: {1} Root Name: {2} BasePath: {3} nuName: {4}", nameList[0], nameList.Last(), root.Name, basePath, nuName);
                Logger.Debug("isValid(ParseObjectsAnfang: {0}", _isValid);
                var myBasePath = basePath;
                var data       = root.Data.Find(x => string.Equals(x.Name, nameList[0]));
                if (data == null)
                {
                    Logger.Debug("Objekt nameList[0]: {0} existiert nicht", nameList[0]);
                    // Fallback lookup by the last segment of nuName, so a node that already
                    // carries the new name is still found.
                    data = root.Data.Find(x => string.Equals(x.Name, nuName.Split('\\').Last()));
                    if (data == null)
                    {
                        _isValid = false;
                        return;
                    }
                }
                else
                {
                    Logger.Debug("data.Name: {0} .", data.Name);
                }
                if (nameList.Count > 1)
                {
                    myBasePath = Path.Combine(myBasePath, nameList[0]);
                    Logger.Debug("New basePath: {0} Removing from NameList: {1}", myBasePath, nameList[0]);
                    nameList.RemoveAt(0);
                    ParseObjects(nameList, data, myBasePath, nuName);
                }
                else
                {
                    if (data.Type == (int) Type.File)
                    {
                        Logger.Debug("Trying to create: nuName: {0} Caddepotpath: {1}", nuName, _caddepotPath);
                        Logger.Debug("noHash: {0}",_noHash);
                        data.CreateAsFile(nuName, _caddepotPath,_noHash);
                    }
                    else
                    {
                        Logger.Debug("Trying to create: nuName: {0} Caddepotpath: {1}", nuName, _caddepotPath);
                        Logger.Debug("noHash: {0}",_noHash);
                        data.CreateAsFolder(nuName, _caddepotPath, _noHash);
                        Logger.Debug("data.Name = {0} data.Type = {1} data.Data.Count = {2}",data.FullName, data.Type, data.Data.Count);
                        if (data.Data.Count > 0)
                        {
                            Logger.Debug("GTMetaData in {0}",data.Name);
                            foreach (var x in data.Data)
                            {
                                Logger.Debug("x.Name = {0} x.Type = {1} x.Data.Count = {2}",x.FullName, x.Type, x.Data.Count);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _isValid = false;
                Logger.Debug("NameList[0]  " + nameList[0] +
                                   " NameList.Last:  " + nameList.Last() + " Root Name: " + root.Name + " BasePath: " +
                                   basePath + " nuName: " + nuName);
                Logger.Info("ParseRenameObjects Fail");
                Logger.Debug(ex);
                Logger.Debug("IsValid(ParseObjectCatch):" + _isValid);
            }
            Logger.Debug("IsValid(ParseObjectEnde):" + _isValid);
        }

        /// <summary>
        /// The queue thread's loop, one batch per pass. Resetting the event before every wait keeps a signal left
        /// over from the last batch from waking the worker at once; it waits only while the queue is empty, so an
        /// event enqueued during the last batch starts the next one. The second flag check tells a stop request
        /// apart from a new event.
        /// </summary>
        private void WaitForEvent()
        {
            while (true)
            {
                _signalEvent.Reset();
                if (_isInterrupted)
                {
                    Logger.Info("Queue is interrupted.");
                    return;
                }

                if (_fileEventQueue.IsEmpty)
                {
                    // There is no timeout: only Enqueue or StopThread sets the event.
                    _signalEvent.WaitOne(Timeout.Infinite);
                }

                if (_isInterrupted)
                {
                    return;
                }

                DoWork();
            }
        }

        /// <summary>
        /// Serializes the whole tree as indented JSON into the root, then replaces the zip. The old
        /// zip is deleted first. The json is copied alone into a new GUID-named temp folder, so the
        /// archive holds just that one entry. Afterwards the temp folder and the loose json are
        /// deleted. After a success only the zip remains; a failure is logged and skips the
        /// remaining steps, which can leave the json or the temp folder behind.
        /// </summary>
        private void WriteJson()
        {
            try
            {
                using (var wrt = File.CreateText(Path.Combine(_rootDir, JFile)))
                {
                    wrt.Write(JsonConvert.SerializeObject(_dirObjs, Formatting.Indented));
                }

                var zipTarget = Path.Combine(_rootDir, JZipFile);
                if(File.Exists(zipTarget))
                {
                    File.Delete(zipTarget);
                }
                var tempDir = Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(tempDir);
                File.Copy(Path.Combine(_rootDir, JFile), Path.Combine(tempDir, JFile));
                ZipFile.CreateFromDirectory(tempDir, zipTarget);
                Directory.Delete(tempDir, true);
                File.Delete(Path.Combine(_rootDir, JFile));
                Logger.Info("Created JSON Written Zip File {0}", zipTarget);
            }
            catch (Exception e)
            {
                Logger.Error("Writing Json or Creating Zip: RootDir: {0} ", _rootDir);
                Logger.Debug(e);
            }

            // Mono wakes only one of the threads waiting for finalizers at once, so queues take turns.
            lock (GcLock)
            {
                // Runs after every write attempt, successful or not.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
    }

}
