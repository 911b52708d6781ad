/*
 * Uses the same exclude list and calls as the file-system Rest syncher, but its source side is a
 * GTFileTreeGeneratorHandler rather than a GTFileSystemHandler.
 */
using Shared.AppStatus;
using System.Collections.Generic;

namespace GARDENOR.Sync
{
    class GTRestFileTreeSyncher : GTGenericFileSyncher<GTFileTreeGeneratorHandler, GTFileSystemHandler>, IGTNeededFileSyncher
    {
        
        public GTRestFileTreeSyncher() : base("Rest Syncher", GTAppStates.SystemSyncRunning)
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
