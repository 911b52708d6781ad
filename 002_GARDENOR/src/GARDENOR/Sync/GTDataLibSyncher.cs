/*
 * Syncs the datalib folder that sits beside the source and destination roots, not inside them:
 * both paths are built from the parent of each configured root. CheckFilesToCopy re-points the
 * worker's handlers at those folders before diffing. CheckRequirements disables the syncher when
 * the source datalib is missing.
 */
using System.IO;

namespace GARDENOR.Sync
{
    internal class GTDataLibSyncher : GTGenericFileSyncher<GTFileSystemHandler, GTFileSystemHandler>,
        IGTNeededFileSyncher
    {
        private const string FolderToWatch = "datalib";

        public GTDataLibSyncher() : base("DataLib", global::Shared.AppStatus.GTAppStates.SystemSyncRunning)
        {
        }

        protected override void CheckFilesToCopy()
        {
            var folderToWatch = Path.Combine(Directory.GetParent(SyncWorker.SourceFileHandler.Source).FullName,
                FolderToWatch);
            var destination = Path.Combine(Directory.GetParent(SyncWorker.DestinationFileHandler.Destination).FullName,
                FolderToWatch);

            SearchExplicitFolderRecursive(folderToWatch, destination);
            // Re-rooting both handlers makes FindDifferences(true) work relative to the datalib
            // folders.
            SyncWorker.DestinationFileHandler.Destination = destination;
            SyncWorker.SourceFileHandler.Source = folderToWatch;
            FindDifferences(true);
        }

        protected override void CheckRequirements()
        {
            base.CheckRequirements();

            // |= keeps a disable already set by the base check; this line can only turn Disabled
            // on.
            Disabled |= !Directory.Exists(Path.Combine(Directory.GetParent(SyncWorker.SourceFileHandler.Source).FullName,
                FolderToWatch));
        }
    }
}
