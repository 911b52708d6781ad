namespace Shared.Enums.Attributes;

/// <summary>
/// Creo's command-line argument for a language.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTCreoLangCmdArgAttribute : Attribute
{
    public GTCreoLangCmdArgAttribute(string cmdArg)
    {
        CmdArg = cmdArg;
    }

    public string CmdArg { get; }
}
