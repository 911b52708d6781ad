/*
 * Synchronises the remaining system folders once database syncing has settled. While DbIsSyncing
 * is set it waits up to 100 × 10 ms, about one second, then goes on regardless. It scans with
 * apps, data, userdata and software excluded and unknown folders included. It then drops the
 * configuration\database and configuration\projects subtrees from both directory lists, comparing
 * case-insensitively, before comparing files.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using GARDENOR.Sync.Generic;
using Shared;
using AppStatus = Shared.AppStatus;

namespace GARDENOR.Sync
{
    internal class GTRestSyncher : GTGenericFileSyncher<GTFileSystemHandler, GTFileSystemHandler>,
        IGTNeededFileSyncher
    {
        #region Constructors

        public GTRestSyncher() : base("Rest Syncher", AppStatus.GTAppStates.SystemSyncRunning)
        {
        }

        #endregion Constructors

        protected override void CheckFilesToCopy()
        {
            var tries = 0;
            while (GTGlobals.AppStatus.Contains(AppStatus.GTAppStates.DbIsSyncing) && tries < 100)
            {
                Thread.Sleep(10);
                tries++;
            }

            SearchFoldersRecursiveWithExcludeList(new List<string> {"apps", "data", "userdata", "software"}, true);
            var onlyFolders = new ConcurrentQueue<string>();
            // Directories under the source's configuration\database or configuration\projects are
            // left out, and every other one is kept.
            foreach (var serverDirectory in SyncWorker.SourceFileHandler.Directories)
            {
                if (serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, "configuration",
                       "database"),
                   System.StringComparison.InvariantCultureIgnoreCase))
                    continue;

                if (serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, "configuration",
                       "projects"),
                   System.StringComparison.InvariantCultureIgnoreCase))
                    continue;

                onlyFolders.Enqueue(serverDirectory);
            }

            // The filtered collections replace the handlers' own, so FindDifferences sees only the
            // directories kept here.
            SyncWorker.SourceFileHandler.Directories = onlyFolders;

            var configsDirs = new List<string>();
            foreach (var clientConfigDir in SyncWorker.DestinationFileHandler.Directories)
            {
                if (clientConfigDir.StartsWith(Path.Combine(SyncWorker.DestinationFileHandler.Destination,
                       "configuration", "database"),
                   System.StringComparison.InvariantCultureIgnoreCase))
                    continue;

                if (clientConfigDir.StartsWith(Path.Combine(SyncWorker.DestinationFileHandler.Destination,
                       "configuration", "projects"),
                   System.StringComparison.InvariantCultureIgnoreCase))
                    continue;

                configsDirs.Add(clientConfigDir);
            }

            // The destination list is filtered the same way, so neither side holds those two
            // configuration subtrees.
            SyncWorker.DestinationFileHandler.Directories = configsDirs;
            FindDifferences(false);
        }
    }
}
