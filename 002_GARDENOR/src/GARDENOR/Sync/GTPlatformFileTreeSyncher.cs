/*
 * Narrows a platform sync to the configuration tree, then compares. It first waits a bounded time
 * for the database sync state to clear and runs the base folder search. It then filters the source
 * handler's directories to drop the named configuration areas, rebuilds the source file list from
 * files sitting directly in a kept directory, and filters the destination directories the same
 * way. Each list is written back onto the shared handlers before FindDifferences runs, so the
 * comparison sees only the filtered lists.
 */
using Shared;
using Shared.AppStatus;
using Shared.Extensions;
using Shared.Sync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GARDENOR.Sync
{
    /// <summary>
    /// The source side is a file-tree generator handler and the destination a file-system handler,
    /// as set by the generic arguments.
    /// </summary>
    class GTPlatformFileTreeSyncher : GTGenericFileSyncher<GTFileTreeGeneratorHandler, GTFileSystemHandler>, IGTNeededFileSyncher
    {
        public GTPlatformFileTreeSyncher() : base("Platform Syncher", GTAppStates.SystemSyncRunning)
        {

        }

        protected override void CheckFilesToCopy()
        {
            // The wait is capped at 100 rounds of 10 ms, about one second; after that the method
            // carries on even if the database sync state is still present.
            var i = 0;
            while (GTGlobals.AppStatus.Contains(GTAppStates.DbIsSyncing) && i < 100)
            {
                System.Threading.Thread.Sleep(10);
                i++;
            }
            try
            {
                // Called before the filters below, which read the Directories and Files lists on
                // the handlers.
                SearchFoldersRecursiveWithExcludeList(new List<string> { "apps", "data", "userdata", "software", "datalib" }, false);
                var files = new ConcurrentQueue<GTFileInfo>();
                var directories = new ConcurrentQueue<string>();

                // Each area is excluded twice: the folder itself by equality and everything below
                // it by prefix. The appended separator keeps a sibling such as "Users2" from
                // matching "Users". Plot, the resource folder and "data" only get the prefix
                // check, so the folders themselves stay listed while their subfolders are dropped.
                var serverDirectories = SyncWorker.SourceFileHandler
                    .Directories
                    .Where(serverDirectory => !serverDirectory.Equals(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Database), StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.Equals(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Projects), StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.Equals(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Standard), StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.Equals(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Units), StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.Equals(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Users), StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Database) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Projects) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Standard) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Units) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, "data") + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Plot) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, "gt_resource_folder") + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(serverDirectory => !serverDirectory.StartsWith(Path.Combine(SyncWorker.SourceFileHandler.Source, Configuration, Users) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase));
                // serverDirectories is a lazy query over SourceFileHandler.Directories, so it is
                // evaluated during this loop, before that property is replaced below.
                foreach (var serverDirectory in serverDirectories)
                {
                    directories.Enqueue(serverDirectory);
                    // Only files whose own folder is a kept directory survive, each once. Files
                    // with an empty name are dropped.
                    files.AddRange(SyncWorker.SourceFileHandler.Files.Where(x => !x.FullName.IsEmpty() && serverDirectory.Equals(Path.GetDirectoryName(x.FullName), StringComparison.OrdinalIgnoreCase)));
                }
                // Assigned only after the loop, since the lambda above reads
                // SourceFileHandler.Files on every pass; replacing it earlier would make later
                // passes search the partly built list.
                SyncWorker.SourceFileHandler.Files = files;
                SyncWorker.SourceFileHandler.Directories = directories;

                // Drops the same areas as the source filter, except that the "data" folder
                // directly under Destination is matched by equality, not prefix, so its subfolders
                // stay listed. Plot and the resource folder keep only the folder itself.
                var myList = SyncWorker.DestinationFileHandler
                    .Directories
                    .Where(clientDirectory => !clientDirectory.Equals(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Database), StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.Equals(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Projects), StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.Equals(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Standard), StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.Equals(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Units), StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.Equals(Path.Combine(SyncWorker.DestinationFileHandler.Destination, "data"), StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.Equals(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Users), StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.StartsWith(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Database) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.StartsWith(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Projects) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.StartsWith(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Standard) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.StartsWith(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Units) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.StartsWith(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Plot) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.StartsWith(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, "gt_resource_folder") + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .Where(clientDirectory => !clientDirectory.StartsWith(Path.Combine(SyncWorker.DestinationFileHandler.Destination, Configuration, Users) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    .ToList();
                // The ToList above fixes the result before Directories is replaced, so the
                // property holds a list rather than a query over its own former value.
                SyncWorker.DestinationFileHandler.Directories = myList;
            }
            catch (Exception ex)
            {
                // Failures are only logged. Lists assigned before the throw stay replaced, so the
                // source side can end up filtered while the destination is not.
                Logger.Debug(ex);
            }

            // Outside the try, so the comparison runs even when filtering failed.
            FindDifferences(false, false);
        }
    }
}
