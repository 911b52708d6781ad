namespace Shared.DB.Enums;

/// <summary>
/// Kind of an access group or of what it is used for (TblAccessGroup.GroupType, UsageType).
/// </summary>
public enum GTAccessGroupType
{
    Standard = 0
}
