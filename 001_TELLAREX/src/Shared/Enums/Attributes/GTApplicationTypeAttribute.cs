namespace Shared.Enums.Attributes;

/// <summary>
/// Application type an enum member stands for.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTApplicationTypeAttribute : Attribute
{
    public GTApplicationTypeAttribute(string applicationType)
    {
        ApplicationType = applicationType;
    }

    public string ApplicationType { get; }
}
