namespace Shared.DB.Enums;

/// <summary>
/// Owner kind of an Inventor library (UsageType, default 0).
/// </summary>
public enum GTUsageType
{
}
