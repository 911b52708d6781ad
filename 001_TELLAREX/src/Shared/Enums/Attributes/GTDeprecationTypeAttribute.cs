namespace Shared.Enums.Attributes;

/// <summary>
/// Marks an enum member as deprecated (no longer offered).
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTDeprecationTypeAttribute : Attribute
{
    public GTDeprecationTypeAttribute(bool isDeprecated)
    {
        IsDeprecated = isDeprecated;
    }

    public bool IsDeprecated { get; }
}
