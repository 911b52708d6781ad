using MahApps.Metro.Controls.Dialogs;

namespace Shared.Messages;

/// <summary>
/// Asks the main view model for a login dialog; Callback gets the entered data.
/// </summary>
public class GTShowLoginMessage
{
    public Action<LoginDialogData> Callback { get; set; }
    public LoginDialogSettings LoginDialogSettings { get; set; }
    public string Message { get; set; }
    public string Title { get; set; }
}
