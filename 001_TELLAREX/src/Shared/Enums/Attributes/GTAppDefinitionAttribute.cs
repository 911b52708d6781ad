namespace Shared.Enums.Attributes;

/// <summary>
/// Type that defines the application of an enum member.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTAppDefinitionAttribute : Attribute
{
    public GTAppDefinitionAttribute(Type definitionType)
    {
        DefinitionType = definitionType;
    }

    public Type DefinitionType { get; }
}
