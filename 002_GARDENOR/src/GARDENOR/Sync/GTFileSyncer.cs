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
using Shared.Extensions;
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

        /// <summary>
        /// Held by the pass that runs, so that a pass asked for meanwhile is not run twice.
        /// </summary>
        private static readonly object PassLock = new();
        private long _bytesDone;
        private long _bytesToCopy;

        /// <summary>
        /// The stage of this name on the main sync server.
        /// </summary>
        public static string Source => Path.Combine(GTGlobals.GetSyncServer.First(x => x.IsMain).TxtPath, GTAppUtil.GetAppSystem());

        /// <summary>
        /// The local stage: the stage of this name in SyncDestination (the local CAD pool), the running
        /// one when that is unset. Run from elsewhere (the server), GARDENOR installs the stage there.
        /// </summary>
        public static string Destination => GTGlobals.SystemEnv.SyncDestination.IsEmpty()
            ? GTAppUtil.GetRootDir()
            : Path.Combine(GTGlobals.SystemEnv.SyncDestination, GTAppUtil.GetAppSystem());

        /// <summary>
        /// The GARDENOR.exe a restart after a sync starts: the local copy after a sync into it, the
        /// server's when the local copy runs (it brings the local software up to date while no local
        /// file is locked, then restarts the local copy).
        /// </summary>
        public static string OtherSide => GTAppUtil.GetExecutable(string.Equals(GTFileUtil.NormalizePath(GTAppUtil.GetRootDir()),
            GTFileUtil.NormalizePath(Destination), StringComparison.OrdinalIgnoreCase) ? Source : Destination);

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
        /// active and a main sync server is set; Source is synced into Destination, every
        /// SyncInterval minutes (15 when unset).
        /// </summary>
        public static void StartSync()
        {
            var server = GTGlobals.GetSyncServer.FirstOrDefault(x => x.IsMain);
            if (GTGlobals.SystemEnv?.SyncActive != GTYesNo.Yes || server == null) return;

            GTMessenger.Send(new GTAddAppStatus(GTAppStates.SyncEnabled));
            var interval = GTGlobals.SystemEnv.SyncInterval ?? 0;
            new GTFileSyncer().Start(Source, Destination, interval <= 0 ? 15 : interval);
        }

        /// <summary>
        /// One pass now, on a thread of its own, when sync is enabled.
        /// </summary>
        public static void SyncNow()
        {
            if (GTGlobals.AppStatus.Contains(GTAppStates.SyncEnabled))
                new Thread(() => new GTFileSyncer().Sync(Source, Destination)) { IsBackground = true, Name = "Sync" }.Start();
        }

        /// <summary>
        /// Pauses the sync or lets it go on, as the pipe's SyncPaused and SyncContinued do.
        /// </summary>
        public static void PauseResume()
        {
            if (GTGlobals.AppStatus.Contains(GTAppStates.SyncPaused))
                GTMessenger.Send(new GTRemoveAppStatus(GTAppStates.SyncPaused));
            else
                GTMessenger.Send(new GTAddAppStatus(GTAppStates.SyncPaused));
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
        /// One pass, unless one is running; a pass that asked for a restart has the start restart
        /// GARDENOR.
        /// </summary>
        public void Sync(string source, string destination)
        {
            if (!Monitor.TryEnter(PassLock)) return;
            try
            {
                Pass(source, destination);
            }
            finally
            {
                Monitor.Exit(PassLock);
            }

            if (GTGlobals.AppStatus.Contains(GTAppStates.NeedsRestart)) GTMessenger.Send(new GTDoRestartMessage(false));
        }

        /// <summary>
        /// The application syncher goes first: it finds a first sync (InitSync) or a newer
        /// GARDENOR.exe (NeedsRestart). A restart asked for outside a first sync ends the pass; a
        /// first sync goes on to fetch the whole stage. Platform, rest and user data are synced by
        /// the file-tree synchers, which read the listing evnetia keeps on the server.
        /// </summary>
        private void Pass(string source, string destination)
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
