namespace Shared.DB.Enums;

/// <summary>
/// Type of a row in TblGardenorStatus; GTAddAccessGroups seeds one row of type 0.
/// </summary>
public enum GTGardenorStatus
{
}
