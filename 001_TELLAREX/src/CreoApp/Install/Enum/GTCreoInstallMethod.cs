namespace CreoApp.Install.Enum;

/// <summary>
/// How Creo is installed.
/// </summary>
public enum GTCreoInstallMethod
{
    Automatic
}
