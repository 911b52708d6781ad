using System.Diagnostics;
using CommunityToolkit.Mvvm.DependencyInjection;
using GARDENOR.Core;
using GARDENOR.Messages;
using GARDENOR.Sync;
using MahApps.Metro.Controls.Dialogs;
using Shared.Messages.Impl;

namespace GARDENOR.ViewModel {
    /// <summary>
    /// The window's view model: the base answers the ask-user and progress messages (running their
    /// callbacks) and maps the F-keys to the commands. Help (F1) and about (F12) are TELLAREX's; the
    /// admin messages (F4), Save and the language change do nothing, as there.
    /// </summary>
    public class GTMainViewModel : TELLAREX.ViewModel.GTMainViewModel {
        public GTMainViewModel(IDialogCoordinator dialogCoordinator) : base(dialogCoordinator) {
            WindowTitle = $"GARDENOR {typeof(App).Assembly.GetName().Version}";
        }

        protected override void OpenLogFileCmd() => OpenLogFile();
        protected override void OpenSyncLogFileCmd() => OpenLogFile(App.SyncLogfileName);

        /// <summary>
        /// GARDENOR once more, as its own process, in the other mode: with gardenor:admin added or dropped.
        /// </summary>
        protected override void OpenTheOther() {
            var args = Environment.GetCommandLineArgs().Skip(1).ToList();
            if (args.RemoveAll(a => a.Equals("gardenor:admin", StringComparison.OrdinalIgnoreCase)) == 0) args.Add("gardenor:admin");
            Process.Start(Environment.ProcessPath, args);
        }

        protected override void PauseResumeSyncCmd() => GTFileSyncer.PauseResume();

        /// <summary>
        /// The projects and the lists the window shows, anew from the database.
        /// </summary>
        protected override void RefreshCmd() {
            Ioc.Default.GetService<GTProjectRegistry>().Fetch();
            GTMessenger.Send(new GTDatabaseLoaded());
        }

        protected override void StartSyncCmd() => GTFileSyncer.SyncNow();
    }
}
