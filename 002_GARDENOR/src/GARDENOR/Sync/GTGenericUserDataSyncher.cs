/*
 * Base for syncers of one userdata subfolder, named by the subclass, under the source and
 * destination roots. CheckFilesToCopy skips the run when the source subfolder is absent. Otherwise
 * it scans that subfolder recursively, re-roots both handlers at the pair and diffs including the
 * root folder. CheckRequirements adds the same absence test to the base checks.
 */
using System.IO;

namespace GARDENOR.Sync
{
    internal abstract class GTGenericUserDataSyncher : GTGenericFileSyncher<GTFileSystemHandler, GTFileSystemHandler>,
        IGTNeededFileSyncher
    {
        private const string FolderToWatch = @"userdata";

        private readonly string _subfolder;

        protected GTGenericUserDataSyncher(string subfolder, string name) : base(name,
            global::Shared.AppStatus.GTAppStates.SystemSyncRunning)
        {
            _subfolder = subfolder;
        }

        protected override void CheckFilesToCopy()
        {
            if (!Directory.Exists(Path.Combine(SyncWorker.SourceFileHandler.Source, FolderToWatch, _subfolder)))
                return;

            var folderToWatch = Path.Combine(SyncWorker.SourceFileHandler.Source, FolderToWatch, _subfolder);
            var destination = Path.Combine(SyncWorker.DestinationFileHandler.Destination, FolderToWatch, _subfolder);

            SearchExplicitFolderRecursive(folderToWatch, destination);
            SyncWorker.DestinationFileHandler.Destination = destination;
            SyncWorker.SourceFileHandler.Source = folderToWatch;
            FindDifferences(true);
        }

        protected override void CheckRequirements()
        {
            base.CheckRequirements();

            // |= keeps any disable set by the base check and can only turn Disabled on.
            Disabled |= !Directory.Exists(Path.Combine(SyncWorker.SourceFileHandler.Source, FolderToWatch, _subfolder));
        }
    }
}
