using System;
using System.IO;
using System.Linq;
using System.Threading;
using GARDENOR.Shared.Messages;
using log4net;
using Shared;
using Shared.AppStatus;
using Shared.Const;
using Shared.Enums.SUT;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Sync;
using Shared.Util;

namespace GARDENOR.Sync
{
    /// <summary>
    /// Runs GARDENOR's sync jobs from the server's stage folder into the local one, and tells the
    /// progress of the files they copy while a first sync's dialog is shown.
    /// </summary>
    public class GTFileSyncer
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GTFileSyncer));
        private long _bytesDone;
        private long _bytesToCopy;

        public bool IsProgressShown { get; set; }

        public void AddFileInfo(GTFileInfo fileInfo)
        {
            Interlocked.Add(ref _bytesToCopy, fileInfo.Length);
        }

        public void DoneFile(GTFileInfo fileInfo)
        {
            var done = Interlocked.Add(ref _bytesDone, fileInfo.Length);
            if (IsProgressShown)
                GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Sync, fileInfo.Name,
                    (double)done / Math.Max(1, Interlocked.Read(ref _bytesToCopy))));
        }

        /// <summary>
        /// GARDENOR's start of the sync: enabled when the stage's system environment has sync
        /// active and a main sync server is set; the stage of that name on the server is synced
        /// into the running one, every SyncInterval minutes (15 when unset).
        /// </summary>
        public static void StartSync()
        {
            var server = GTGlobals.GetSyncServer.FirstOrDefault(x => x.IsMain);
            if (GTGlobals.SystemEnv?.SyncActive != GTYesNo.Yes || server == null) return;

            GTMessenger.Send(new GTAddAppStatus(GTAppStates.SyncEnabled));
            var interval = GTGlobals.SystemEnv.SyncInterval ?? 0;
            new GTFileSyncer().Start(Path.Combine(server.TxtPath, GTAppUtil.GetAppSystem()), GTAppUtil.GetRootDir(),
                interval <= 0 ? 15 : interval);
        }

        /// <summary>
        /// Sets the synchers going on a thread of their own: a pass at once, then one every
        /// interval minutes, while sync is enabled and no restart is pending.
        /// </summary>
        public void Start(string source, string destination, int interval)
        {
            new Thread(() =>
            {
                while (GTGlobals.AppStatus.Contains(GTAppStates.SyncEnabled) &&
                       !GTGlobals.AppStatus.Contains(GTAppStates.NeedsRestart))
                {
                    Sync(source, destination);
                    Thread.Sleep(TimeSpan.FromMinutes(interval));
                }
            }) { IsBackground = true, Name = "Sync" }.Start();
        }

        /// <summary>
        /// One pass. The application syncher goes first: it finds a first sync (InitSync) or a
        /// newer GARDENOR.exe (NeedsRestart). A restart asked for outside a first sync ends the
        /// pass; a first sync goes on to fetch the whole stage. Platform, rest and user data are
        /// synced by the file-tree synchers, which read the listing evnetia keeps on the server.
        /// </summary>
        public void Sync(string source, string destination)
        {
            // Raised again by the synchers while the server is still locked.
            GTMessenger.Send(new GTRemoveAppStatus(GTAppStates.SyncAlertServerUpdate));
            Run(new GTApplicationSyncher(), source, destination);
            if (GTGlobals.AppStatus.Contains(GTAppStates.NeedsRestart) &&
                !GTGlobals.AppStatus.Contains(GTAppStates.InitSync))
                return;

            foreach (var syncher in new IGTNeededFileSyncher[]
                     {
                         new GTPlatformFileTreeSyncher(), new GTRestFileTreeSyncher(), new GTToolkitSyncher(),
                         new GTProjectSyncer(), new GTDataLibSyncher(), new GTUserDataFileTreeSyncher(),
                         new GTAllUserDataSyncher()
                     })
                Run(syncher, source, destination);

            if (!IsProgressShown) return;
            IsProgressShown = false;
            GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Sync));
        }

        private void Run(IGTNeededFileSyncher syncher, string source, string destination)
        {
            try
            {
                syncher.Sync(this, source, destination);
            }
            catch (Exception e)
            {
                Logger.Error(syncher.GetType().Name + " failed", e);
            }
        }
    }
}
