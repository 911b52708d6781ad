namespace Shared.Enums.Attributes;

/// <summary>
/// Display name of an enum member; mostly a translation key.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTDisplayNameAttribute : Attribute
{
    public GTDisplayNameAttribute(string displayName)
    {
        DisplayName = displayName;
    }

    public string DisplayName { get; }
}
