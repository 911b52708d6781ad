/*
 * Synchronises one source folder tree into a destination tree for a named sync task. The scanning
 * methods run the source and destination handlers, mostly on two threads, and wait for both;
 * GetFiles also queues the server's relative directories. GetDifferences then compares each source
 * file with the file at the same path under the destination and records missing or changed ones.
 * DoWork creates the queued directories, copies the recorded files with optional MD5 verification
 * and deletes local files absent on the server. The pause status is polled throughout, and the
 * stop callback runs when it is set or when the server holds no directories.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Shared.Messages.Impl;
using GARDENOR.Sync.Generic;
using log4net;
using Shared;
using Shared.Extensions;
using Shared.Messages;
using Shared.Sync;
using Shared.Sync.Result;
using AppStatus = Shared.AppStatus;

namespace GARDENOR.Sync
{
    public class BelneVanWorker<S, Sh, T, Th>
        where S : BelneVanFileSourceHandler<Sh>
        where T : BelneVanFileDestinationHandler<Th>
        where Sh : IGTSyncFileReadHandler where Th : IGTSyncFileWriteHandler
    {
        /// <summary>
        /// CopyFile makes at most this many copy attempts per file, so 5 means up to five copies
        /// and then one warning.
        /// </summary>
        private const int CopyRetryCount = 5;
        /// <summary>
        /// Relative server directories queued by GetFiles and created under the destination by
        /// DoWork's parallel loop.
        /// </summary>
        private readonly ConcurrentQueue<string> _dirsToCreate;
        private readonly string _name;
        /// <summary>
        /// Callback that ends the run whenever the pause status is seen or the server directory
        /// list is empty.
        /// </summary>
        private readonly Action _stop;
        /// <summary>
        /// Receives each file found to differ (AddFileInfo) and each file processed by CopyFiles
        /// (DoneFile).
        /// </summary>
        private readonly GTFileSyncer _syncher;
        /// <summary>
        /// Maps each source file that GetDifferences found missing or changed to its destination
        /// path. Parallel loops fill it through the synchronized AddToCopy, and CopyFiles reads it.
        /// </summary>
        private readonly Dictionary<GTFileInfo, string> _toCopy;
        public BelneVanFileDestinationHandler<Th> DestinationFileHandler { get; }
        public BelneVanFileSourceHandler<Sh> SourceFileHandler { get; }

        public BelneVanWorker(string name, Action stop, GTFileSyncer syncher, string source, string destination)
        {
            this._stop = stop;
            this._name = name;
            this._syncher = syncher;
            this._toCopy = new Dictionary<GTFileInfo, string>();
            this._dirsToCreate = new ConcurrentQueue<string>();
            SourceFileHandler = new BelneVanFileSourceHandler<Sh>(source);
            // The destination handler is given the source root as well as its own root.
            DestinationFileHandler = new BelneVanFileDestinationHandler<Th>(destination, source);
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(BelneVanWorker<S, Sh, T, Th>));

        /// <summary>
        /// Returns true when the source handler reports a lock file, after posting the
        /// SyncAlertServerUpdate status and logging a warning. False means the sync may go on.
        /// </summary>
        public bool CheckForLockFile()
        {
            if (!SourceFileHandler.CheckForLockFile()) return false;
            GTMessenger.Send(new GTAddAppStatus(AppStatus.GTAppStates.SyncAlertServerUpdate));
            Logger.WarnFormat("Sync is pasued, environment is locked on server.");
            return true;
        }

        /// <summary>
        /// Applies what GetFiles and GetDifferences gathered: creates each queued directory, copies
        /// each recorded file, then deletes local files with no server counterpart. The running
        /// flag is posted only when both the directory queue and the copy list hold entries.
        /// </summary>
        public void DoWork(AppStatus.GTAppStates syncRunningFlag, Action stop, bool alwaysUseCheckSum)
        {
            if (this._dirsToCreate.Count > 0 && this._toCopy.Count > 0)
                GTMessenger.Send(new GTAddAppStatus(syncRunningFlag));

            Logger.DebugFormat("Starting Sync Task Syncer for {0}", this._name);
            Parallel.ForEach(this._dirsToCreate, (dir, state) =>
            {
                // Break stops further iterations from starting; the current iteration still
                // reaches TryCreateDirectory.
                if (GTGlobals.AppStatus.Contains(AppStatus.GTAppStates.SyncPaused))
                {
                    stop();
                    state.Break();
                }

                DestinationFileHandler.TryCreateDirectory(dir);
            });
            CopyFiles(alwaysUseCheckSum);
            DeleteFilesNotExistsOnServerDir(stop);
        }

        /// <summary>
        /// Checks every source file in parallel against the file at the same relative path under
        /// the destination. A file missing locally, or one that BelneVanFileUtil.IsDifferent
        /// reports as changed, is recorded for copying and handed to the syncer. Errors are logged
        /// and posted as a BelneVanError result, and the loop carries on.
        /// </summary>
        public void GetDifferences()
        {
            Parallel.ForEach(SourceFileHandler.Files, (fi, state) =>
            {
                if (GTGlobals.AppStatus.Contains(AppStatus.GTAppStates.SyncPaused))
                {
                    this._stop.Invoke();
                    state.Break();
                }

                // Null entries in the source list are skipped.
                if (fi == null) return;
                var testFile = "";
                try
                {
                    Logger.DebugFormat("Checking file {0} for changes.", fi.FullName);
                    // The relative part drops the source root and its separator. With Source
                    // C:\srv and file C:\srv\a\b.txt, Substring yields a\b.txt, and the test path
                    // becomes Destination\a\b.txt.
                    testFile = Path.Combine(DestinationFileHandler.Destination,
                        fi.FullName.Substring(SourceFileHandler.Source.Length + 1));
                    if (!File.Exists(testFile))
                    {
                        Logger.DebugFormat("File {0} not exsists local. Mark for copy", testFile);
                        // A key equal to one already recorded makes Dictionary.Add throw, and the
                        // catch below logs it as an error.
                        AddToCopy(fi, testFile);

                        this._syncher.AddFileInfo(fi);
                        return;
                    }

                    var fi2 = new GTFileInfo(new FileInfo(testFile));
                    if (!BelneVanFileUtil.IsDifferent(fi, fi2)) return;

                    AddToCopy(fi, testFile);
                    this._syncher.AddFileInfo(fi);
                }
                catch (Exception e)
                {
                    Logger.ErrorFormat("Error checking difference {0} / {1} Couse: {2}", testFile, fi.FullName, e.Message);
                    Logger.Debug(e);
                    GTMessenger.Send(new GTAddSyncResultMessage(new BelneVanError(this._name, testFile, e)));
                }
            });
        }

        /// <summary>
        /// Builds the relative directory lists of both sides, queues the server ones for creation
        /// and deletes local directories absent on the server. It then runs both analyzer threads
        /// to completion.
        /// </summary>
        public void GetFiles(bool rootFolderIncluded)
        {
            // The root goes into the lists before they are taken, so a folder holding only files
            // is not an empty server list.
            if (rootFolderIncluded)
            {
                DestinationFileHandler.AddRootDir();
                SourceFileHandler.AddRootDir();
            }

            IEnumerable<string> tmpCDirs = DestinationFileHandler.MakeRelative();
            var tmpSDirs = SourceFileHandler.MakeRelative();
            // With no server directories the run ends before anything is queued or deleted, so an
            // empty server list never causes local directories to be deleted.
            if (tmpSDirs.Count == 0)
            {
                this._stop.Invoke();
                return;
            }

            this._dirsToCreate.AddRange(tmpSDirs);
            DeleteDirectoriesNotOnServer(tmpSDirs, tmpCDirs);

            // Pause is checked again after the deletion, before the analyzer threads are created
            // and again before they start.
            if (GTGlobals.AppStatus.Contains(AppStatus.GTAppStates.SyncPaused))
            {
                this._stop.Invoke();
                return;
            }

            Thread tSource = SourceFileHandler.CreateAnalyzerThread(_name, _stop);
            Thread tClient = DestinationFileHandler.CreateAnalyzerThread(_name, _stop);

            if (GTGlobals.AppStatus.Contains(AppStatus.GTAppStates.SyncPaused))
            {
                this._stop.Invoke();
                return;
            }

            // Both analyzers run at the same time, and the method returns only after both threads
            // have finished.
            tSource.Start();
            tClient.Start();
            tClient.Join();
            tSource.Join();
        }

        /// <summary>
        /// Runs the explicit recursive search on the source and then on the destination, one after
        /// the other on the calling thread. Only the source side receives the stop callback.
        /// </summary>
        public void SearchExplicitFolderRecursive(string name, string serverSoftwarePath, string clientSoftwarePath)
        {
            SourceFileHandler.SearchExplicitFolderRecursive(name, serverSoftwarePath, this._stop);
            DestinationFileHandler.SearchExplicitFolderRecursive(name, clientSoftwarePath);
        }

        /// <summary>
        /// Scans both trees at the same time on two threads, each choosing its directories to watch
        /// and scanning them, and returns after both finish. The caller's exclusion list is changed
        /// in place: serveronly is appended, so that folder is excluded on both sides.
        /// </summary>
        public void SearchFoldersRecursiveWithExcludeList(List<string> excludedDirectories, bool unknownFolder)
        {
            excludedDirectories.Add("serveronly");
            var source = new Thread(() =>
            {
                Logger.DebugFormat("Searching source folder {0}", SourceFileHandler.Source);
                IEnumerable<string> directories =
                    SourceFileHandler.GetDirsToWatch(this._name, excludedDirectories, unknownFolder);
                int count = SourceFileHandler.ScanFolder(this._name, directories, this._stop);
                Logger.DebugFormat("Finished searching source folder {0}. Found {1} folder", SourceFileHandler.Source,
                    count);
            });
            var destination = new Thread(() =>
            {
                Logger.DebugFormat("Searching destination folder {0}", DestinationFileHandler.Destination);
                IEnumerable<string> directories =
                    DestinationFileHandler.GetDirsToWatch(this._name, excludedDirectories, unknownFolder);
                int count = DestinationFileHandler.ScanFolder(this._name, directories, this._stop);
                Logger.DebugFormat("Finished searching destination folder {0}. Found {1} folder", DestinationFileHandler.Destination,
                    count);
            });
            source.Start();
            destination.Start();
            destination.Join();
            source.Join();
        }

        /// <summary>
        /// Joins each relative folder name to the source root and to the destination root, so both
        /// sides scan matching folders. It then runs the server and client scan threads together
        /// and waits for both. A pause before the threads are created stops the run with nothing
        /// scanned.
        /// </summary>
        public void SearchGivenFolders(IEnumerable<string> list, List<string> excludeList = null)
        {
            var folderToScanSource = new List<string>();
            var folderToScanDestination = new List<string>();
            foreach (string s in list)
            {
                folderToScanSource.Add(Path.Combine(SourceFileHandler.Source, s));
                folderToScanDestination.Add(Path.Combine(DestinationFileHandler.Destination, s));
            }

            if (GTGlobals.AppStatus.Contains(AppStatus.GTAppStates.SyncPaused))
            {
                this._stop.Invoke();
                return;
            }

            Thread tSource = SourceFileHandler.CreateServerThread(_name, folderToScanSource, excludeList, _stop);
            Thread tClient = DestinationFileHandler.CreateClientThread(_name, folderToScanDestination, excludeList, _stop);

            tSource.Start();
            tClient.Start();
            tClient.Join();
            tSource.Join();
        }

        /// <summary>
        /// Synchronized locks on the worker instance, so parallel GetDifferences iterations add to
        /// the dictionary one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void AddToCopy(GTFileInfo fi, string clientFile)
        {
            this._toCopy.Add(fi, clientFile);
        }

        /// <summary>
        /// Copies one recorded entry unless its source path is a directory. Any exception is only
        /// logged at debug level, and CopyFiles still marks the file done afterwards.
        /// </summary>
        private void CopyFile(KeyValuePair<GTFileInfo, string> kvp, bool alwaysUseCheckSum)
        {
            try
            {
                if (!SourceFileHandler.IsDirectory(kvp.Key.FullName))
                    this.CopyFile(kvp.Key.FullName, kvp.Value, alwaysUseCheckSum);
            }
            catch (Exception e)
            {
                Logger.Debug(e);
            }
        }

        /// <summary>
        /// Copies until verification passes or the attempts run out. With CopyRetryCount 5,
        /// attempts run for retry 0 to 4; reaching retry 5 logs a warning and returns without
        /// throwing. When verification does not apply, the first copy is accepted.
        /// </summary>
        private void CopyFile(string sourceFileName, string destinationFileName, bool alwaysUseCheckSum)
        {
            for (var retry = 0; retry <= CopyRetryCount; retry++)
            {
                if (retry == CopyRetryCount)
                {
                    Logger.WarnFormat("Error while copying  file {0}", destinationFileName);
                    return;
                }

                BelneVanFileUtil.Copy(sourceFileName, destinationFileName, this._name);
                // With alwaysUseCheckSum, every copy is verified. Otherwise, verification runs
                // only when the gardenor:noChecksum argument is empty and the server's
                // CheckSumValidate is Yes. In all other cases a single copy is accepted without
                // checking.
                if (alwaysUseCheckSum)
                {
                    if (DoCheckSumValidation(sourceFileName, destinationFileName, retry))
                        return;
                }
                else if (GTExtensions.IsEmpty(GTGlobals.CmdArgs.GetCmdArg("gardenor:noChecksum")) &&
                         GTGlobals.GetSyncServer.CheckSumValidate == global::Shared.Enums.SUT.GTYesNo.Yes)
                {
                    if (DoCheckSumValidation(sourceFileName, destinationFileName, retry))
                        return;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Copies each recorded file in parallel and reports it to the syncer as done, whether or
        /// not the copy succeeded.
        /// </summary>
        private void CopyFiles(bool alwaysUseCheckSum)
        {
            Parallel.ForEach(this._toCopy, (kvp, state) =>
            {
                if (GTGlobals.AppStatus.Contains(AppStatus.GTAppStates.SyncPaused))
                {
                    this._stop.Invoke();
                    state.Break();
                }

                this.CopyFile(kvp, alwaysUseCheckSum);
                this._syncher.DoneFile(kvp.Key);
            });
        }

        /// <summary>
        /// Deletes local directories whose relative path is not among the server's. Nothing is
        /// deleted while a restart is pending.
        /// </summary>
        private void DeleteDirectoriesNotOnServer(IEnumerable<string> relativeServerDirs, IEnumerable<string> relativeClientDirs)
        {
            if(GTGlobals.AppStatus.Contains(AppStatus.GTAppStates.NeedsRestart)) return;
            // Except ignores case, as the Windows file system does, so "Bin" locally and "bin" on
            // the server count as one folder.
            IEnumerable<string> dirsNotExistsOnSever = relativeClientDirs.Except(relativeServerDirs, StringComparer.OrdinalIgnoreCase).ToList();
            Logger.DebugFormat("Folder(s) not found on server : {0}", string.Join(",", dirsNotExistsOnSever.ToArray()));
            DestinationFileHandler.DeleteDirectories(dirsNotExistsOnSever, this._stop);
        }

        private void DeleteFilesNotExistsOnServerDir(Action stop)
        {
            // Local files whose relative path is absent from the server list, ignoring case, are deleted.
            var toDelete = DestinationFileHandler.MakeFilesRelative().Except(SourceFileHandler.MakeFilesRelative(), StringComparer.OrdinalIgnoreCase).ToList();
            DestinationFileHandler.DeleteFilesNotExistsOnServerDir(this._name, toDelete, stop);
        }

        /// <summary>
        /// Returns true when the MD5 hashes of the two files match. On a mismatch it logs both
        /// hashes and the next attempt number (retryCount + 1) and returns false, so CopyFile
        /// copies again.
        /// </summary>
        private static bool DoCheckSumValidation(string firstFile, string secondFile, int retryCount)
        {
            // When GARDENOR_Update.exe sits beside GARDENOR.exe, the update file is hashed
            // instead. Each side is substituted on its own, and the name must match exactly.
            if (Path.GetFileName(firstFile) == "GARDENOR.exe" &&
                File.Exists(Path.Combine(Path.GetDirectoryName(firstFile) ?? "", "GARDENOR_Update.exe")))
                firstFile = Path.Combine(Path.GetDirectoryName(firstFile) ?? "", "GARDENOR_Update.exe");

            if (Path.GetFileName(secondFile) == "GARDENOR.exe" &&
                File.Exists(Path.Combine(Path.GetDirectoryName(secondFile) ?? "", "GARDENOR_Update.exe")))
                secondFile = Path.Combine(Path.GetDirectoryName(secondFile) ?? "", "GARDENOR_Update.exe");

            string firstHash = GetHashFromFile(firstFile);
            string secondHash = GetHashFromFile(secondFile);

            if (firstHash == secondHash) return true;

            Logger.WarnFormat("Checksum missmatch. {0} checksum {1}. {2} checksum {3}", firstFile, firstHash, secondFile, secondHash);
            Logger.WarnFormat("Copy retry {0}", retryCount + 1);
            return false;
        }

        /// <summary>
        /// Returns the MD5 hash as 32 uppercase hexadecimal characters: BitConverter joins the byte
        /// pairs with dashes, which are then removed. The stream is closed on return.
        /// </summary>
        private static string GetHashFromFile(string fileName)
        {
            using (var bs = new BufferedStream(File.OpenRead(fileName)))
            {
                var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] hash = md5.ComputeHash(bs);
                return BitConverter.ToString(hash).Replace("-", String.Empty);
            }
        }
    }
}
