namespace Shared.Enums.Attributes;

/// <summary>
/// File name of the executable an enum member starts.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GTExecAttribute : Attribute
{
    public GTExecAttribute(string exec)
    {
        Exec = exec;
    }

    public string Exec { get; }
}
