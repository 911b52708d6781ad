/*
 * Drives the status bar's progress bar from GTProgressMessage broadcasts. A progress value of -1
 * switches the bar to indeterminate mode, and any other value is shown as a determinate position.
 * Updates are marshalled synchronously to the bar's dispatcher at Send priority, so messages from
 * background threads are safe to apply. Neither path hides the bar again.
 */
using System.Windows.Controls;
using System.Windows.Threading;
using Shared.Messages;
using Shared.Messages.Impl;

namespace TELLAREX.UI {
    /// <inheritdoc />
    public partial class GTStatusBar : UserControl {
        #region constructor
        public GTStatusBar() : base() {
            InitializeComponent();
            GTMessenger.Register<GTProgressMessage>(this,SetProgress);
        }
        #endregion

        #region helper
        void SetProgress(object recipient, GTProgressMessage obj) {
            // The value -1 is the indeterminate sentinel, so it is not written to Value.
            if (obj.Progress == -1) {
                PgBar.Dispatcher?.Invoke(() => {
                    PgBar.IsIndeterminate = true;
                    PgBar.Visibility = System.Windows.Visibility.Visible;
                }, DispatcherPriority.Send);
                return;
            }
            PgBar.Dispatcher?.Invoke(() => {
                PgBar.IsIndeterminate = false;
                PgBar.Visibility = System.Windows.Visibility.Visible;
                PgBar.Value = obj.Progress;
            }, DispatcherPriority.Send);
        }
        #endregion
    }
}
