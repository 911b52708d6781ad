/*
 * Synchronises platform files under the SystemSyncRunning status. It scans the tree recursively
 * with apps, software, configuration, help and userdata excluded and unknown folders not included,
 * then compares the files found.
 */
using GARDENOR.Sync.Generic;
using Shared;
using AppStatus = Shared.AppStatus;

namespace GARDENOR.Sync
{
    internal class GTPlatformSyncher : GTGenericFileSyncher<GTFileSystemHandler, GTFileSystemHandler>,
        IGTNeededFileSyncher
    {
        #region Constructors

        public GTPlatformSyncher() : base("Platform Syncher", AppStatus.GTAppStates.SystemSyncRunning)
        {
        }

        #endregion Constructors

        protected override void CheckFilesToCopy()
        {
            SearchFoldersRecursiveWithExcludeList(new System.Collections.Generic.List<string>
                {"apps", "software", "configuration", "help", "userdata"}, false);
            FindDifferences(false);
        }
    }
}
