namespace Shared.AppStatus;

/// <summary>
/// States the application can be in at the same time.
/// </summary>
public enum GTAppStates
{
    Admin,
    Borrow,
    CreoSyncRunning,
    DbIsSyncing,
    InitSync,
    NeedsRestart,
    NoGui,
    SyncAlertServerUpdate,
    SyncEnabled,
    SyncPaused,
    SyncRunning,
    SystemSyncRunning,
    UnderConstruction,
    UpdateFailed,
    XtopFound
}
