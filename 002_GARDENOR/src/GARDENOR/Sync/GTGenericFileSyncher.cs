using System.Collections.Generic;
using System.IO;
using GARDENOR.Sync.Generic;
using log4net;
using Shared.AppStatus;
using Shared.Messages;
using Shared.Messages.Impl;

namespace GARDENOR.Sync
{
    /// <summary>
    /// One sync job over a fresh BelneVanWorker per run: CheckRequirements may disable it,
    /// CheckFilesToCopy searches both sides and finds what differs, then the worker creates the
    /// folders, copies and deletes. Sh reads the server side, Th reads and writes the local side.
    /// A run that was stopped (sync paused, nothing on the server) changes nothing.
    /// </summary>
    public abstract class GTGenericFileSyncher<Sh, Th> : IGTNeededFileSyncher
        where Sh : IGTSyncFileReadHandler where Th : IGTSyncFileWriteHandler
    {
        protected const string Configuration = "configuration";
        protected const string Database = "database";
        protected const string Plot = "plot";
        protected const string Projects = "projects";
        protected const string Standard = "standard";
        protected const string Units = "units";
        protected const string Users = "users";

        protected static readonly ILog Logger = LogManager.GetLogger(typeof(GTGenericFileSyncher<Sh, Th>));

        private readonly string _name;
        private readonly GTAppStates _syncRunningFlag;
        private bool _stopped;

        protected GTGenericFileSyncher(string name, GTAppStates syncRunningFlag)
        {
            _name = name;
            _syncRunningFlag = syncRunningFlag;
        }

        protected bool AlwaysUseCheckSum { get; set; }
        protected bool Disabled { get; set; }
        protected GTFileSyncer Syncher { get; private set; }

        protected BelneVanWorker<BelneVanFileSourceHandler<Sh>, Sh, BelneVanFileDestinationHandler<Th>, Th> SyncWorker
        {
            get;
            private set;
        }

        public void Sync(GTFileSyncer syncher, string source, string destination)
        {
            Syncher = syncher;
            Disabled = false;
            _stopped = false;
            SyncWorker = new BelneVanWorker<BelneVanFileSourceHandler<Sh>, Sh, BelneVanFileDestinationHandler<Th>, Th>(
                _name, Stop, syncher, source, destination);
            if (SyncWorker.CheckForLockFile()) return;

            CheckRequirements();
            if (Disabled)
            {
                Logger.InfoFormat("{0} is disabled", _name);
                return;
            }

            CheckFilesToCopy();
            if (!_stopped) SyncWorker.DoWork(_syncRunningFlag, Stop, AlwaysUseCheckSum);
            GTMessenger.Send(new GTRemoveAppStatus(_syncRunningFlag));
        }

        protected abstract void CheckFilesToCopy();

        /// <summary>
        /// The server's stage folder must be reachable.
        /// </summary>
        protected virtual void CheckRequirements()
        {
            Disabled = !Directory.Exists(SyncWorker.SourceFileHandler.Source);
        }

        /// <summary>
        /// Lists the files of the folders both searches found, then what differs.
        /// </summary>
        protected virtual void FindDifferences(bool rootFolderIncluded = false)
        {
            FindDifferences(rootFolderIncluded, true);
        }

        /// <summary>
        /// Without analyzeServerFiles the server's files stay as the search listed them (and as
        /// the syncher filtered them); the local files are listed anew.
        /// </summary>
        protected void FindDifferences(bool rootFolderIncluded, bool analyzeServerFiles)
        {
            var serverFiles = SyncWorker.SourceFileHandler.Files;
            GetFiles(rootFolderIncluded);
            if (!analyzeServerFiles) SyncWorker.SourceFileHandler.Files = serverFiles;
            SyncWorker.GetDifferences();
        }

        protected void GetFiles(bool rootFolderIncluded)
        {
            SyncWorker.GetFiles(rootFolderIncluded);
        }

        protected void SearchExplicitFolderRecursive(string serverFolder, string clientFolder)
        {
            SyncWorker.SearchExplicitFolderRecursive(_name, serverFolder, clientFolder);
        }

        protected void SearchFoldersRecursiveWithExcludeList(List<string> excludedDirectories, bool unknownFolder)
        {
            SyncWorker.SearchFoldersRecursiveWithExcludeList(excludedDirectories, unknownFolder);
        }

        protected void SearchGivenFolders(IEnumerable<string> list, List<string> excludeList = null)
        {
            SyncWorker.SearchGivenFolders(list, excludeList);
        }

        private void Stop()
        {
            _stopped = true;
        }
    }
}
