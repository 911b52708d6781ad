namespace CreoApp.Install.Enum;

/// <summary>
/// Kind of Creo installation.
/// </summary>
public enum GTCreoInstallType
{
    Upgrade
}
