namespace Shared.DB.Enums;

/// <summary>
/// Kind of a member group.
/// </summary>
public enum GTGroupType
{
    Computer,
    Ldap,
    User
}
