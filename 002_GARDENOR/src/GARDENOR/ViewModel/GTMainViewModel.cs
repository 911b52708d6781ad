using System.Windows;
using MahApps.Metro.Controls.Dialogs;
using Shared.Messages;
using Shared.ViewModel;

namespace GARDENOR.ViewModel {
    /// <summary>
    /// The window's view model: the base answers the ask-user and progress messages (running their
    /// callbacks); the menu commands have no menu in this window and do nothing.
    /// </summary>
    public class GTMainViewModel : GTAbstractMainViewModel {
        public GTMainViewModel(IDialogCoordinator dialogCoordinator) : base(dialogCoordinator, Visibility.Visible) {
            WindowTitle = $"GARDENOR {typeof(App).Assembly.GetName().Version}";
        }

        protected override void LangChanged(object recipient, GTLangChangedMessage obj) { }
        protected override void OpenAboutCmd() { }
        protected override void OpenAdminMessagesCmd() { }
        protected override void OpenLogFileCmd() { }
        protected override void OpenSyncLogFileCmd() { }
        protected override void OpenTheOther() { }
        protected override void PauseResumeSyncCmd() { }
        protected override void RefreshCmd() { }
        protected override void SaveCmd() { }
        protected override void StartSyncCmd() { }
    }
}
