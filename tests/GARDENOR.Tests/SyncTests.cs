/*
 * Builds a server stage and a local stage under a temp folder. It writes a small tree on the
 * server side, with a database file and evnetia's listing, and runs GTFileSyncer passes between
 * the stages. App states are posted and removed through GTMessenger and read back from
 * GTGlobals.AppStatus; Restart clears them between passes. A log4net appender hooks the syncer's
 * log, so a test can watch messages or change a file in the middle of a copy. Tests of the start
 * path set GTGlobals values and wait for the restart message.
 */
using System.Diagnostics;
using dalsavik;
using GARDENOR.Sync;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Shared;
using GARDENOR.Shared.Messages;
using Shared.AppStatus;
using Shared.DB.DTO;
using Shared.DB.Model;
using Shared.Enums.SUT;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Util;
using Xunit;

namespace GARDENOR.Tests
{
    /// <summary>
    /// One pass of the start's synchers (GTFileSyncer.Sync) from a server stage with evnetia's
    /// listing into a local stage.
    /// </summary>
    public class SyncTests : IDisposable
    {
        /// <summary>
        /// One appender serves the whole class, since log4net is configured once in the static
        /// constructor; each test swaps its OnEvent.
        /// </summary>
        private static readonly GTLogHook Hook = new GTLogHook();
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string _local;
        private readonly string _server;

        static SyncTests()
        {
            // Attaches the hook to the log repository of the syncer's assembly, so the events the
            // syncer logs reach it.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(GTFileSyncer).Assembly), Hook);
        }

        public SyncTests()
        {
            // Stages named as the running one, as the start syncs them.
            _server = Path.Combine(_dir, "caddepot", GTAppUtil.GetAppSystem());
            // Both stages end in the running system's name; for a system "prod" they are
            // <dir>/caddepot/prod and <dir>/local/prod.
            _local = Path.Combine(_dir, "local", GTAppUtil.GetAppSystem());
            // As App.OnStartup: the program's status handler lives before any state is posted.
            _ = GTGlobals.AppStatus;
            Restart();
            Write("software/GARDENOR.exe", "exe 1");
            Write("parametric/text/a.txt", "a");
            Write("parametric/text/b.txt", "b");
            Write("help/en/index.html", "help");
            Write("apps/tk/tk.dll", "tk");
            Write($"userdata/{Environment.UserName}/cfg/u.txt", "u");
            File.WriteAllText(GTAppUtil.GetDatabaseFile("sut.db", _server, true), "db");
            // Written last, so the listing covers every file above.
            Listing();
        }

        public void Dispose()
        {
            // Cleared so that a later test's log events do not run this test's handler.
            Hook.OnEvent = null;
            // Drops the restart handler that StartValues may have registered for this instance.
            GTMessenger.UnregisterAll(this);
            Restart();
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void FirstSyncCopiesTheTree()
        {
            // A folder holding only files.
            Write("userdata/allusers/all.txt", "all");
            Sync();

            Assert.True(GTGlobals.AppStatus.Contains(GTAppStates.InitSync));
            // Every server file except .zip files must have a local twin with the same text, at
            // the same relative path under _local.
            foreach (var file in Directory.GetFiles(_server, "*", SearchOption.AllDirectories)
                         .Where(f => !f.EndsWith(".zip")))
            {
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(_local + file.Substring(_server.Length)));
            }
        }

        [Fact]
        public void ChangedServerFileIsCopiedAgainAndLostFileRemoved()
        {
            Sync();
            // Clears InitSync and the other states of the first pass before the second one.
            Restart();
            Write("parametric/text/a.txt", "a changed");
            File.Delete(Path.Combine(_server, "parametric/text/b.txt"));
            // The listing is rewritten so that it shows a.txt changed and b.txt gone.
            Listing();

            Sync();

            Assert.Equal("a changed", File.ReadAllText(Path.Combine(_local, "parametric/text/a.txt")));
            Assert.False(File.Exists(Path.Combine(_local, "parametric/text/b.txt")));
        }

        /// <summary>
        /// The server's file changes right after its first copy, so that copy fails the MD5 check.
        /// </summary>
        [Fact]
        public void CopyFailingItsChecksumIsRetried()
        {
            Write("software/tool.dll", "tool");
            var messages = new List<string>();
            // Log events arrive on whatever thread logs them, hence the lock around the shared
            // list.
            Hook.OnEvent = e =>
            {
                lock (messages)
                {
                    messages.Add(e.RenderedMessage);
                    // On the first debug line reporting tool.dll copied, text is appended to the
                    // server file, so the copy no longer matches; the "changed" marker limits this
                    // to once.
                    if (e.Level == Level.Debug && e.RenderedMessage.Contains("copied") &&
                        e.RenderedMessage.Contains("tool.dll") && !messages.Contains("changed"))
                    {
                        messages.Add("changed");
                        File.AppendAllText(Path.Combine(_server, "software/tool.dll"), " 2");
                    }
                }
            };

            Sync();

            Assert.Equal("tool 2", File.ReadAllText(Path.Combine(_local, "software/tool.dll")));
            // The retry must be logged, and the second copy must carry the appended text.
            Assert.Contains("Copy retry 1", messages);
        }

        [Fact]
        public void SyncPausedStopsARun()
        {
            GTMessenger.Send(new GTAddAppStatus(GTAppStates.SyncPaused));

            Sync();

            // Nothing may be copied; a local stage that was never created also counts as empty.
            Assert.Empty(Directory.Exists(_local) ? Directory.GetFiles(_local, "*", SearchOption.AllDirectories) : []);
        }

        [Fact]
        public void ToolkitSyncherWaitsWhileXtopRuns()
        {
            Sync();
            Restart();
            Write("apps/tk/new.dll", "new");
            var xtop = Path.Combine(_dir, "xtop");
            // The link gives /bin/sleep the name xtop, so a process of that name runs for 60
            // seconds.
            File.CreateSymbolicLink(xtop, "/bin/sleep");
            using var process = Process.Start(xtop, "60");

            Sync();
            Assert.True(GTGlobals.AppStatus.Contains(GTAppStates.XtopFound));
            // While xtop runs, the toolkit file is held back and the XtopFound state is set.
            Assert.False(File.Exists(Path.Combine(_local, "apps/tk/new.dll")));

            process.Kill();
            process.WaitForExit();
            // Once the process is gone, the next pass clears XtopFound and copies the file.
            Sync();
            Assert.False(GTGlobals.AppStatus.Contains(GTAppStates.XtopFound));
            Assert.True(File.Exists(Path.Combine(_local, "apps/tk/new.dll")));
        }

        [Fact]
        public void ApplicationSyncherAsksForRestartWhenGardenorExeDiffers()
        {
            Sync();
            Restart();
            Assert.False(GTGlobals.AppStatus.Contains(GTAppStates.NeedsRestart));
            Write("software/GARDENOR.exe", "exe 2");

            Sync();

            Assert.True(GTGlobals.AppStatus.Contains(GTAppStates.NeedsRestart));
            // The pass after Restart reports that a restart is needed, but not an initial sync.
            Assert.False(GTGlobals.AppStatus.Contains(GTAppStates.InitSync));
        }

        /// <summary>
        /// A file is the platform syncher's once, through its own folder; standard and units are not.
        /// </summary>
        [Fact]
        public void PlatformSyncherListsAFileOnlyThroughItsOwnFolder()
        {
            Write("configuration/plugins/x/p.txt", "p");
            Write("configuration/standard/s.txt", "s");
            Write("configuration/units/u.txt", "u");
            Listing();
            var errors = new List<string>();
            Hook.OnEvent = e =>
            {
                // Only Error and higher levels are kept; an empty list means the pass logged no
                // error.
                if (e.Level >= Level.Error) lock (errors) errors.Add(e.RenderedMessage);
            };

            Sync();

            Assert.Empty(errors);
            Assert.Equal("p", File.ReadAllText(Path.Combine(_local, "configuration/plugins/x/p.txt")));
            // The standard and units folders must not be created locally at all.
            Assert.False(Directory.Exists(Path.Combine(_local, "configuration/standard")));
            Assert.False(Directory.Exists(Path.Combine(_local, "configuration/units")));
        }

        /// <summary>
        /// Run from the server's stage, GARDENOR's start installs it into SyncDestination, then
        /// restarts the local copy.
        /// </summary>
        [Fact]
        public void StartInstallsIntoSyncDestinationThenRestartsTheLocalCopy()
        {
            var restart = StartValues();

            GTFileSyncer.StartSync();

            // StartSync runs on its own, so the test blocks for up to 60 seconds waiting for the
            // restart message.
            Assert.True(restart.Wait(TimeSpan.FromSeconds(60)));
            Assert.Equal("a", File.ReadAllText(Path.Combine(_local, "parametric/text/a.txt")));
            // OtherSide is expected to name the executable of the local copy.
            Assert.Equal(GTAppUtil.GetExecutable(_local), GTFileSyncer.OtherSide);
        }

        /// <summary>
        /// What F7 and F6 run: pause and resume, and one pass now.
        /// </summary>
        [Fact]
        public void F7PausesAndResumesAndF6SyncsNow()
        {
            var restart = StartValues();
            GTMessenger.Send(new GTAddAppStatus(GTAppStates.SyncEnabled));

            // Called twice: the first call must set SyncPaused and the second must clear it.
            GTFileSyncer.PauseResume();
            Assert.True(GTGlobals.AppStatus.Contains(GTAppStates.SyncPaused));
            GTFileSyncer.PauseResume();
            Assert.False(GTGlobals.AppStatus.Contains(GTAppStates.SyncPaused));

            GTFileSyncer.SyncNow();
            Assert.True(restart.Wait(TimeSpan.FromSeconds(60)));
            Assert.Equal("a", File.ReadAllText(Path.Combine(_local, "parametric/text/a.txt")));
        }

        /// <summary>
        /// The start's values: sync active, into SyncDestination, from the main sync server. Set
        /// once the restart a pass asks for is sent.
        /// </summary>
        private ManualResetEventSlim StartValues()
        {
            // The destination is the local stage's parent; the test expects the pass to land in
            // _local below it.
            GTGlobals.SystemEnv = new GTTblSystemEnv { SyncActive = GTYesNo.Yes, SyncDestination = Path.GetDirectoryName(_local) };
            // One main server, whose path is the server stage's parent, the caddepot folder.
            GTGlobals.GetSyncServer = new GTSyncServerList { new BelneVanServerDto { IsMain = true, TxtPath = Path.GetDirectoryName(_server) } };
            var restart = new ManualResetEventSlim();
            // Registered on this instance, so Dispose's UnregisterAll removes it.
            GTMessenger.Register<GTDoRestartMessage>(this, (_, _) => restart.Set());
            return restart;
        }

        /// <summary>
        /// As a restart of the program: the states of the pass before are gone.
        /// </summary>
        private static void Restart()
        {
            // The five states any test may leave behind are removed, whether present or not.
            foreach (var state in new[]
                     {
                         GTAppStates.InitSync, GTAppStates.NeedsRestart, GTAppStates.SyncPaused, GTAppStates.XtopFound,
                         GTAppStates.SyncEnabled
                     })
            {
                GTMessenger.Send(new GTRemoveAppStatus(state));
            }
        }

        /// <summary>
        /// evnetia's queue writes the listing of the stage when it is made.
        /// </summary>
        private void Listing()
        {
            // The queue is disposed at once; only the listing it writes is wanted.
            new GTFileWorkerQueue(_server, false).Dispose();
        }

        private void Sync()
        {
            new GTFileSyncer().Sync(_server, _local);
        }

        private void Write(string file, string text)
        {
            var path = Path.Combine(_server, file);
            // Parent folders are created first, since WriteAllText fails without them.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// A log4net appender that hands each event to OnEvent and does nothing while OnEvent is
        /// null.
        /// </summary>
        private class GTLogHook : AppenderSkeleton
        {
            public Action<LoggingEvent> OnEvent { get; set; }

            protected override void Append(LoggingEvent loggingEvent)
            {
                OnEvent?.Invoke(loggingEvent);
            }
        }
    }
}
