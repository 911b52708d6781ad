namespace Shared.Enums.Attributes;

/// <summary>
/// Full product name of an enum member.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTStringAttribute : Attribute
{
    public GTStringAttribute(string value)
    {
        Value = value;
    }

    public string Value { get; }
}
