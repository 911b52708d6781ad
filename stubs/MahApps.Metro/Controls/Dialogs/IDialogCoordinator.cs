// Stand-in for MahApps.Metro.Controls.Dialogs.IDialogCoordinator: the dialogs a view model asks for.
using System.Threading.Tasks;

namespace MahApps.Metro.Controls.Dialogs
{
    /// <summary>
    /// MahApps.Metro's interface has more dialog methods than these three.
    /// </summary>
    public interface IDialogCoordinator
    {
        Task<MessageDialogResult> ShowMessageAsync(object context, string title, string message,
            MessageDialogStyle style, MetroDialogSettings settings);

        Task<ProgressDialogController> ShowProgressAsync(object context, string title, string message,
            bool isCancelable, MetroDialogSettings settings);

        Task<LoginDialogData> ShowLoginAsync(object context, string title, string message, LoginDialogSettings settings);
    }
}
