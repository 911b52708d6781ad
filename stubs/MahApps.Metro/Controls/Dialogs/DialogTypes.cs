// Stand-in for the MahApps.Metro dialog settings and results: MessageDialogStyle,
// MessageDialogResult, MetroDialogSettings, LoginDialogSettings and LoginDialogData.
namespace MahApps.Metro.Controls.Dialogs
{
    /// <summary>
    /// MahApps.Metro also has auxiliary-button styles and results, which this stub leaves out.
    /// </summary>
    public enum MessageDialogStyle
    {
        Affirmative = 0,
        AffirmativeAndNegative = 1
    }

    public enum MessageDialogResult
    {
        Canceled = -1,
        Negative = 0,
        Affirmative = 1
    }

    public class MetroDialogSettings
    {
        public string AffirmativeButtonText { get; set; } = "OK";

        public string NegativeButtonText { get; set; } = "Cancel";
    }

    public class LoginDialogSettings : MetroDialogSettings
    {
        public LoginDialogSettings()
        {
            AffirmativeButtonText = "Login";
        }
    }

    public class LoginDialogData
    {
        public string Username { get; internal set; }

        public string Password { get; internal set; }
    }
}
