/*
 * Synchronises only the apps folder of the source into the apps folder of the destination, and
 * disables itself while an xtop process is running. After the explicit search, both handler roots
 * are repointed to the apps subfolders before FindDifferences(true), so relative paths are worked
 * out from apps.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using Shared.Messages.Impl;
using GARDENOR.Sync.Generic;
using Shared;
using Shared.Messages;
using AppStatus = Shared.AppStatus;

namespace GARDENOR.Sync
{
    internal class GTToolkitSyncher : GTGenericFileSyncher<GTFileSystemHandler, GTFileSystemHandler>,
        IGTNeededFileSyncher
    {
        #region Constructors

        public GTToolkitSyncher()
            : base("Toolkit Syncher", AppStatus.GTAppStates.CreoSyncRunning)
        {
        }

        #endregion Constructors

        #region Fields

        private const string FolderToWatch = "apps";

        #endregion Fields

        protected override void CheckFilesToCopy()
        {
            var source = Path.Combine(SyncWorker.SourceFileHandler.Source, FolderToWatch);
            var destination = Path.Combine(SyncWorker.DestinationFileHandler.Destination, FolderToWatch);

            SearchExplicitFolderRecursive(source, destination);
            SyncWorker.DestinationFileHandler.Destination = destination;
            SyncWorker.SourceFileHandler.Source = source;
            FindDifferences(true);
        }

        /// <summary>
        /// Sets Disabled and posts XtopFound when any process named xtop exists, and otherwise
        /// clears XtopFound. An exception while listing processes is swallowed, which leaves
        /// Disabled and the status as they were.
        /// </summary>
        protected override void CheckRequirements()
        {
            base.CheckRequirements();
            try
            {
                if (Process.GetProcessesByName("xtop").Length != 0)
                {
                    Logger.InfoFormat("Creo is running disable sync of toolkit applications.");
                    Disabled = true;
                    GTMessenger.Send(new GTAddAppStatus(AppStatus.GTAppStates.XtopFound));
                }
                else
                {
                    GTMessenger.Send(new GTRemoveAppStatus(AppStatus.GTAppStates.XtopFound));
                }
            }
            catch
            {
            }
        }
    }
}
