// Stand-in for MahApps.Metro.Controls.Dialogs.ProgressDialogController: drives the window that
// DialogCoordinator.ShowProgressAsync opened; every call may come from any thread.
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls.Dialogs
{
    public class ProgressDialogController
    {
        private readonly Window _window;
        private readonly TextBlock _message;
        private readonly ProgressBar _bar;
        private bool _closing;

        internal ProgressDialogController(Window window, TextBlock message, ProgressBar bar, bool isCancelable)
        {
            _window = window;
            _message = message;
            _bar = bar;
            // A dialog that is not cancelable closes only through CloseAsync.
            _window.Closing += (_, e) => e.Cancel = !isCancelable && !_closing;
            _window.Closed += (_, _) => IsOpen = false;
            _window.Show();
            IsOpen = true;
        }

        public bool IsOpen { get; private set; }

        public void SetMessage(string message) => Invoke(() => _message.Text = message);

        /// <summary>
        /// Sets the bar to a value between 0 and 1 and ends the indeterminate state.
        /// </summary>
        public void SetProgress(double value) => Invoke(() =>
        {
            _bar.IsIndeterminate = false;
            _bar.Value = value;
        });

        public void SetTitle(string title) => Invoke(() => _window.Title = title);

        public void SetIndeterminate() => Invoke(() => _bar.IsIndeterminate = true);

        public Task CloseAsync() => _window.Dispatcher.InvokeAsync(() =>
        {
            _closing = true;
            _window.Close();
        }).Task;

        private void Invoke(Action action) => _window.Dispatcher.Invoke(action);
    }
}
