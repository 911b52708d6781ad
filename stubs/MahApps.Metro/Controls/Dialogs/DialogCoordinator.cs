// Stand-in for MahApps.Metro.Controls.Dialogs.DialogCoordinator: each dialog is a plain WPF window,
// owned by the application's main window and created on the UI thread whichever thread asks.
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace MahApps.Metro.Controls.Dialogs
{
    /// <summary>
    /// Unlike MahApps.Metro, which shows each dialog as an overlay inside the MetroWindow
    /// registered for the context, this stub opens a separate window and ignores the context
    /// argument, so no dialog participation needs to be registered.
    /// </summary>
    public class DialogCoordinator : IDialogCoordinator
    {
        /// <summary>
        /// Shows the message with one button for each answer the style names and returns the
        /// answer clicked; closing the window without a button gives Canceled.
        /// </summary>
        public Task<MessageDialogResult> ShowMessageAsync(object context, string title, string message,
            MessageDialogStyle style, MetroDialogSettings settings)
        {
            settings ??= new MetroDialogSettings();
            return UiDispatcher.InvokeAsync(() =>
            {
                var result = MessageDialogResult.Canceled;
                var window = NewWindow(title);
                var buttons = ButtonRow();
                AddButton(buttons, settings.AffirmativeButtonText, () => { result = MessageDialogResult.Affirmative; window.Close(); });
                if (style == MessageDialogStyle.AffirmativeAndNegative)
                {
                    AddButton(buttons, settings.NegativeButtonText, () => { result = MessageDialogResult.Negative; window.Close(); });
                }

                window.Content = Body(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap }, buttons);
                window.ShowDialog();
                return result;
            }).Task;
        }

        /// <summary>
        /// Opens a window with the message and a progress bar and returns its controller at once.
        /// Only a cancelable dialog can be closed by the user.
        /// </summary>
        public Task<ProgressDialogController> ShowProgressAsync(object context, string title, string message,
            bool isCancelable, MetroDialogSettings settings)
        {
            settings ??= new MetroDialogSettings();
            return UiDispatcher.InvokeAsync(() =>
            {
                var window = NewWindow(title);
                var text = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap };
                var bar = new ProgressBar { Minimum = 0, Maximum = 1, Height = 16, Margin = new Thickness(0, 10, 0, 0) };
                var buttons = ButtonRow();
                if (isCancelable)
                {
                    // In MahApps.Metro the cancel button only marks the controller as canceled and
                    // leaves closing to the caller; here it closes the window at once, so IsOpen
                    // turns false without CloseAsync.
                    AddButton(buttons, settings.NegativeButtonText, window.Close);
                }

                window.Content = Body(text, bar, buttons);
                return new ProgressDialogController(window, text, bar, isCancelable);
            }).Task;
        }

        /// <summary>
        /// Asks for a user name and a password; returns them, or null when the user cancels.
        /// </summary>
        public Task<LoginDialogData> ShowLoginAsync(object context, string title, string message, LoginDialogSettings settings)
        {
            settings ??= new LoginDialogSettings();
            return UiDispatcher.InvokeAsync(() =>
            {
                LoginDialogData result = null;
                var window = NewWindow(title);
                var username = new TextBox { Margin = new Thickness(0, 10, 0, 0) };
                var password = new PasswordBox { Margin = new Thickness(0, 5, 0, 0) };
                var buttons = ButtonRow();
                AddButton(buttons, settings.AffirmativeButtonText, () =>
                {
                    result = new LoginDialogData { Username = username.Text, Password = password.Password };
                    window.Close();
                });
                AddButton(buttons, settings.NegativeButtonText, window.Close);

                window.Content = Body(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap }, username, password, buttons);
                window.ShowDialog();
                return result;
            }).Task;
        }

        private static Dispatcher UiDispatcher => Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;

        private static Window NewWindow(string title)
        {
            var window = new Window
            {
                Title = title,
                SizeToContent = SizeToContent.WidthAndHeight,
                MinWidth = 350,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };
            var owner = Application.Current?.MainWindow;
            if (owner != null && owner.IsVisible)
            {
                window.Owner = owner;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            return window;
        }

        private static StackPanel ButtonRow() => new()
        {
            Orientation = Orientation.Horizontal,
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 15, 0, 0)
        };

        private static void AddButton(Panel row, string text, Action click)
        {
            var button = new Button { Content = text, MinWidth = 80, Margin = new Thickness(5, 0, 0, 0) };
            button.Click += (_, _) => click();
            row.Children.Add(button);
        }

        private static StackPanel Body(params UIElement[] parts)
        {
            var body = new StackPanel { Margin = new Thickness(15), MaxWidth = 600 };
            foreach (var part in parts)
            {
                body.Children.Add(part);
            }

            return body;
        }
    }
}
