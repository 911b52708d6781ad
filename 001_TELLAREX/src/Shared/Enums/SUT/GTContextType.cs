namespace Shared.Enums.SUT;

/// <summary>
/// Windchill context of a workstation; its member names are stored as text (WcContext, WcWs).
/// </summary>
public enum GTContextType
{
    Standard
}
