namespace Shared.DApp.Generic
{
    /// <summary>
    /// A project's configuration, system environment and licence context.
    /// </summary>
    public interface IGTBasicProject<out P, out S, out Lc>
        where P : IGTProjectConfiguration
        where S : GTSystemConfiguration
        where Lc : IGTLicenseContext
    {
        Lc LicenseContext { get; }
        P Prj { get; }
        S SysEnv { get; }
    }
}
