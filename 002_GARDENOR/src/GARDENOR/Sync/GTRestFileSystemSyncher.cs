/*
 * Compares two file-system handlers: it passes a fixed exclude list, including Configuration and
 * the two underscore folders, to SearchFoldersRecursiveWithExcludeList with true, then calls
 * FindDifferences(false, false).
 */
using System.Collections.Generic;
using Shared.AppStatus;

namespace GARDENOR.Sync
{
    class GTRestFileSystemSyncher : GTGenericFileSyncher<GTFileSystemHandler, GTFileSystemHandler>, IGTNeededFileSyncher
    {

        public GTRestFileSystemSyncher() : base("Rest Syncher", GTAppStates.SystemSyncRunning)
        {
        }

        protected override void CheckFilesToCopy()
        {
            var foldersToExclude = new List<string> { "apps", "data", "userdata", "software", "datalib", Configuration, "_Information", "_Images" };
            SearchFoldersRecursiveWithExcludeList(foldersToExclude, true);
            FindDifferences(false, false);
        }
        
    }
}
