namespace Shared.Const;

/// <summary>
/// Ids of the progress dialogs; a higher id takes the dialog over from a lower one.
/// </summary>
public enum GTShowMessageConst
{
    None,
    Upgrade,
    RestartLocal,
    Project,
    Sync
}
