namespace TELLAREX.AppStatus;

/// <summary>
/// States of the configurator.
/// </summary>
public enum TellaRexAppStates
{
    RequestLockedS1000R,
    VersionsWarning
}
