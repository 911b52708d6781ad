namespace Shared.Enums.Attributes;

/// <summary>
/// ISO 639-2 three-letter code of a language.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTIsoThreeLetterCodeAttribute : Attribute
{
    public GTIsoThreeLetterCodeAttribute(string code)
    {
        Code = code;
    }

    public string Code { get; }
}
