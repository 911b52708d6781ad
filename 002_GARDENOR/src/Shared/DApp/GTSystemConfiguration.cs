namespace Shared.DApp
{
    /// <summary>
    /// Base of the system environment records a project starts with (GTTblSystemEnvDto).
    /// </summary>
    public abstract class GTSystemConfiguration
    {
    }
}
