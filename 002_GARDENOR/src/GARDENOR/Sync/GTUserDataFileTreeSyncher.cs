/*
 * Syncs only the current user's folder under userdata. If the source lacks it, any destination
 * copy is deleted and nothing is compared. Otherwise both handlers are pointed at that folder and
 * FindDifferences runs with true first.
 */
using System;
using System.IO;
using Shared.AppStatus;
using Shared.Util;

namespace GARDENOR.Sync
{
    class GTUserDataFileTreeSyncher : GTGenericFileSyncher<GTFileTreeGeneratorHandler, GTFileSystemHandler>, IGTNeededFileSyncher
    {
        private const string FolderToWatch = "userdata";
        private readonly string _subfolder;
        public GTUserDataFileTreeSyncher() : base("Userdata Syncher", GTAppStates.SystemSyncRunning)
        {
            // Read once, so the folder stays fixed for this instance's lifetime.
            _subfolder = Environment.UserName;
        }

        protected override void CheckFilesToCopy()
        {
            var destinationFolder = Path.Combine(SyncWorker.DestinationFileHandler.Destination, FolderToWatch, _subfolder);
            var sourceFolder = Path.Combine(SyncWorker.SourceFileHandler.Source, FolderToWatch, _subfolder);

            if (!GTFileUtil.DirectoryExists(sourceFolder))
            {
                if (GTFileUtil.DirectoryExists(destinationFolder))
                    GTFileUtil.DeleteFolder(destinationFolder, true);
                return;
            }

            SearchExplicitFolderRecursive(sourceFolder, destinationFolder);
            // Overwrites the roots on the shared handlers, so later calls see the user folder as
            // the root.
            SyncWorker.DestinationFileHandler.Destination = destinationFolder;
            SyncWorker.SourceFileHandler.Source = sourceFolder;

            FindDifferences(true, false);
        }
    }
}
