/*
 * Holds the application's state list and keeps it current from messages: the constructor
 * subscribes to add and remove messages, and the first VersionsWarning also sends a question
 * dialog to the user.
 */
namespace TELLAREX.AppStatus;

using Messages;
using MahApps.Metro.Controls.Dialogs;
using global::Shared.Messages;
using global::Shared.Messages.Impl;

public class TellaRexAppStatusHandler
{
    private readonly TellaRexAppStatus _appStati;

    public TellaRexAppStatusHandler()
    {
        _appStati = new TellaRexAppStatus();

        // Add a new SysAppState
        GTMessenger.Register<TellaRexAddAppStatus>(this, AddAppStatus);

        // Remove a SysAppState
        GTMessenger.Register<TellaRexRemoveAppStatus>(this, RemoveAppStatus);
    }

    internal bool Contains(TellaRexAppStates status) { return _appStati.Contains(status); }

    /// <summary>
    /// Returns the live list rather than a snapshot, so callers see later changes and can subscribe
    /// to its PropertyChanged.
    /// </summary>
    internal TellaRexAppStatus GetAppStati() { return _appStati; }

    private void AddAppStatus(object recipient, TellaRexAddAppStatus obj)
    {
        // The dialog is sent before the state is added, only when VersionsWarning is not yet present.
        if (obj.NewState == TellaRexAppStates.VersionsWarning &&
            !_appStati.Contains(TellaRexAppStates.VersionsWarning))
        {
            // The state is added after this call whatever the reply; a repeated VersionsWarning
            // skips the dialog, and Add then ignores the duplicate.
            GTMessenger.Send(new GTAskUserMessage("Tellarex_Version Warning", "Tellarex_Newer_Version_Detected",
                MessageDialogStyle.Affirmative, GTAskUserMessage.OkCancelDialogSettings));
        }

        _appStati.Add(obj.NewState);
    }

    private void RemoveAppStatus(object recipient, TellaRexRemoveAppStatus obj) { _appStati.Remove(obj.RemoveState); }
}
