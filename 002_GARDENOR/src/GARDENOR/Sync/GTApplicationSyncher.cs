/*
 * Keeps the local application copy in step with the source: the software folder, the database
 * configuration folder, or both, depending on the app state. CheckRequirements handles several
 * cases. It starts a first sync when local folders are missing. It disables the syncher while the
 * source executable or database keeps changing or stays locked. It asks for a restart when the
 * source executable differs. CheckFilesToCopy waits briefly for a database sync, picks the folders
 * to scan and hands over to FindDifferences. FindDifferences trims names that must never be copied
 * or compared before the worker computes differences.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Shared.Messages.Impl;
using GARDENOR.Shared.Messages;
using Shared;
using Shared.AppStatus;
using Shared.Const;
using Shared.i18n;
using Shared.Messages;
using Shared.Sync;
using Shared.Util;

namespace GARDENOR.Sync
{
    internal class GTApplicationSyncher : GTGenericFileSyncher<GTFileSystemHandler, GTFileSystemHandler>,
        IGTNeededFileSyncher
    {
        public GTApplicationSyncher() : base("Application Syncher", GTAppStates.SystemSyncRunning)
        {
            // AlwaysUseCheckSum is switched on for this syncher once, at construction.
            AlwaysUseCheckSum = true;
        }

        protected override void CheckFilesToCopy()
        {
            // Polls every 10 ms, up to 100 times (about one second plus scheduling delay), for
            // DbIsSyncing to clear; after that the scan goes ahead even if it is still set.
            var elapsedTime = 0;
            while (GTGlobals.AppStatus.Contains(GTAppStates.DbIsSyncing) && elapsedTime < 100)
            {
                Thread.Sleep(10);
                elapsedTime++;
            }

            // After a failed update only configuration\database is scanned; an admin outside the
            // initial sync scans only software; every other case scans both. The second list,
            // software\x64, is the same in all three branches.
            if (GTGlobals.AppStatus.Contains(GTAppStates.UpdateFailed))
                SearchGivenFolders(
                    new List<string>
                    {
                        "configuration\\database"
                    }
                    , new List<string>
                    {
                        @"software\x64"
                    }
                );
            else if (GTGlobals.AppStatus.Contains(GTAppStates.Admin) &&
                     !GTGlobals.AppStatus.Contains(GTAppStates.InitSync))
                SearchGivenFolders(
                    new List<string>
                    {
                        "software"
                    }
                    , new List<string>
                    {
                        @"software\x64"
                    }
                );
            else
                SearchGivenFolders(
                    new List<string>
                    {
                        "software",
                        "configuration\\database"
                    }
                    , new List<string>
                    {
                        @"software\x64"
                    }
                );

            FindDifferences();
        }

        protected override void FindDifferences(bool rootFolderIncluded = false)
        {
            GetFiles(rootFolderIncluded);
            // The live queue is enumerated while removals go to a list copy, so the collection
            // being iterated is never modified; the copy then replaces the source queue.
            var copyOfServerFiles = new List<GTFileInfo>(SyncWorker.SourceFileHandler.Files);
            foreach (var serverFile in SyncWorker.SourceFileHandler.Files)
            {
                RemoveServerOnlyFiles(copyOfServerFiles, serverFile);
            }

            SyncWorker.SourceFileHandler.Files = new ConcurrentQueue<GTFileInfo>(copyOfServerFiles);

            var sut = new List<GTFileInfo>(SyncWorker.DestinationFileHandler.Files);
            // Client-side gt_user_x86e_win64.dll entries leave the destination list before
            // comparing, so that file never takes part in the difference step.
            foreach (var clientFile in SyncWorker.DestinationFileHandler.Files.Where(clientFile =>
                clientFile.Name == "gt_user_x86e_win64.dll"))
            {
                sut.Remove(clientFile);
            }

            SyncWorker.DestinationFileHandler.Files = new ConcurrentQueue<GTFileInfo>(sut);
            // Runs only after both queues are trimmed, so excluded names never reach the
            // difference computation.
            SyncWorker.GetDifferences();
        }

        protected override void CheckRequirements()
        {
            // First-sync case: the destination root, the folder holding the executable, or the
            // database folder is missing.
            if (!Directory.Exists(SyncWorker.DestinationFileHandler.Destination) ||
                !Directory.Exists(Path.GetDirectoryName(GTAppUtil.GetExecutable(SyncWorker.DestinationFileHandler
                    .Destination))) ||
                !Directory.Exists(GTAppUtil.GetDatabaseFolder(SyncWorker.DestinationFileHandler.Destination, false)))
            {
                GTMessenger.Send(new GTOpenProgressDialogMessage(
                    GTShowMessageConst.Sync,
                    GTLangUtil.GetTranslation("Dialog_FirstSync"),
                    GTLangUtil.GetTranslation("Dialog_FirstSyncPleaseWait"),
                    null));
                // Only the destination root is created here; NeedsRestart and InitSync are raised,
                // the messenger is stopped, and IsProgressShown records that the progress dialog
                // is already open.
                Directory.CreateDirectory(SyncWorker.DestinationFileHandler.Destination);
                GTMessenger.Send(new GTAddAppStatus(GTAppStates.NeedsRestart));
                GTMessenger.Send(new GTAddAppStatus(GTAppStates.InitSync));
                GTMessenger.Send(new GTStopMessengerMsg());
                Syncher.IsProgressShown = true;
            }
            else if (IsChangingDetected())
            {
                // Reached when the source executable or database stayed missing, locked or
                // changing in size through every poll; the syncher disables itself instead of
                // copying.
                Logger.InfoFormat("Can not sync gardenor.exe or db file. These files are locked!");
                Disabled = true;
            }
            else
            {
                // Nothing more happens when source and destination executables match or an update
                // already failed; otherwise a newer version is announced and a restart requested,
                // without InitSync.
                if (!BelneVanFileUtil.IsDifferent(GTAppUtil.GetExecutable(SyncWorker.SourceFileHandler.Source),
                        GTAppUtil.GetExecutable(SyncWorker.DestinationFileHandler.Destination)) ||
                    GTGlobals.AppStatus.Contains(GTAppStates.UpdateFailed))
                    return;

                GTMessenger.Send(new GTOpenProgressDialogMessage(
                    GTShowMessageConst.Sync,
                    GTLangUtil.GetTranslation("Dialog_NewerVersionFound"),
                    GTLangUtil.GetTranslation("Dialog_NewerVersionFoundPleaseWait"),
                    null
                ));
                GTMessenger.Send(new GTAddAppStatus(GTAppStates.NeedsRestart));
                GTMessenger.Send(new GTStopMessengerMsg());

            }
        }

        /// <summary>
        /// Each helper removes the server file from the copy only when its name exactly matches one
        /// of its two fixed names.
        /// </summary>
        private static void RemoveServerOnlyFiles(ICollection<GTFileInfo> copyOfServerFiles, GTFileInfo serverFile)
        {
            RemoveTellarex(copyOfServerFiles, serverFile);
            RemoveStoolsMigrationFiles(copyOfServerFiles, serverFile);
            RemovePdbFiles(copyOfServerFiles, serverFile);
        }

        private static void RemovePdbFiles(ICollection<GTFileInfo> copyOfServerFiles, GTFileInfo serverFile)
        {
            if (serverFile.Name == "TELLAREX.pdb" || serverFile.Name == "GARDENOR.pdb")
                copyOfServerFiles.Remove(serverFile);
        }

        private static void RemoveStoolsMigrationFiles(ICollection<GTFileInfo> copyOfServerFiles, GTFileInfo serverFile)
        {
            if (serverFile.Name == "exportToSQLite.exe" || serverFile.Name == "sqlite3.dll")
                copyOfServerFiles.Remove(serverFile);
        }

        private static void RemoveTellarex(ICollection<GTFileInfo> copyOfServerFiles, GTFileInfo serverFile)
        {
            if (serverFile.Name == "TELLAREX.exe" || serverFile.Name == "TELLAREX.exe.config")
                copyOfServerFiles.Remove(serverFile);
        }

        private bool IsChangingDetected()
        {
            // Up to 31 checks (currentTry 0 through 30), each after a 100 ms sleep; a check can
            // add another 100 ms, so the worst case is about 6.2 seconds. Returns true only if the
            // last check still saw a change.
            var currentTry = 0;
            var hasChanged = true;

            while (hasChanged && currentTry <= 30)
            {
                Thread.Sleep(100);
                hasChanged = CheckChangeDetected();
                currentTry++;
            }

            return hasChanged;
        }

        private bool CheckChangeDetected()
        {
            var executableFile = GTAppUtil.GetExecutable(SyncWorker.SourceFileHandler.Source);
            var databaseFile = GTAppUtil.GetDatabaseFile("sut.db", SyncWorker.SourceFileHandler.Source,
                false);

            // A missing executable or database, or a locked sut.db, counts as a change.
            if (!File.Exists(executableFile) || !File.Exists(databaseFile) ||
                GTFileUtil.IsFileLocked(databaseFile)) return true;

            // The executable's length is read twice, 100 ms apart; any difference means it is
            // still being written.
            var sizeOne = new FileInfo(executableFile).Length;
            Thread.Sleep(100);
            var sizeTwo = new FileInfo(executableFile).Length;
            return sizeOne != sizeTwo;
        }
    }
}
