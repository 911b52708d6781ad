/*
 * Syncs configuration\projects under the source root into the same path under the destination. It
 * scans that folder recursively, re-roots both handlers at it and diffs including the root. It
 * does not override CheckRequirements, so no existence check is added.
 */
using System.IO;

namespace GARDENOR.Sync
{
    internal class GTProjectSyncer : GTGenericFileSyncher<GTFileSystemHandler, GTFileSystemHandler>, IGTNeededFileSyncher, IGTProjectSyncher
    {
        private const string FolderToWatch = @"configuration\projects";

        public GTProjectSyncer() : base("Project Syncher", global::Shared.AppStatus.GTAppStates.SystemSyncRunning)
        {
        }

        protected override void CheckFilesToCopy()
        {
            var folderToWatch = Path.Combine(SyncWorker.SourceFileHandler.Source, FolderToWatch);
            var destination = Path.Combine(SyncWorker.DestinationFileHandler.Destination, FolderToWatch);

            SearchExplicitFolderRecursive(folderToWatch, destination);
            SyncWorker.DestinationFileHandler.Destination = destination;
            SyncWorker.SourceFileHandler.Source = folderToWatch;
            FindDifferences(true);
        }
    }
}
