namespace Shared.Enums.Attributes;

/// <summary>
/// Type that creates the projects of an enum member.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTProjectCreatorAttribute : Attribute
{
    public GTProjectCreatorAttribute(Type creatorType)
    {
        CreatorType = creatorType;
    }

    public Type CreatorType { get; }
}
