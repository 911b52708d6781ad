namespace Shared.DB.Enums;

/// <summary>
/// Access of a group member (TblAccessGroupMember.AccessType); the column defaults to 0, and the
/// members GTAddAccessGroups migrated carry 1.
/// </summary>
public enum GTAccessType
{
}
