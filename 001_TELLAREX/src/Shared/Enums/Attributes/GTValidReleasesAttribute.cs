namespace Shared.Enums.Attributes;

/// <summary>
/// Comma-separated releases an enum member is valid for.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTValidReleasesAttribute : Attribute
{
    public GTValidReleasesAttribute(string releases)
    {
        Releases = releases;
    }

    public string Releases { get; }
}
