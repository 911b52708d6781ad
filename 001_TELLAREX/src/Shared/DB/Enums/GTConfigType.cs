namespace Shared.DB.Enums;

/// <summary>
/// Whom a configuration group configures.
/// </summary>
public enum GTConfigType
{
    User,
    Computer
}
