/*
 * Extends the basic project contract with an activator context and an app view model.
 */
namespace Shared.DApp.Generic
{
    /// <summary>
    /// All type parameters are covariant, so a project with more derived type arguments can be used
    /// where base ones are expected.
    /// </summary>
    public interface IGTProject<out P, out S, out M, out Lc, out Ac> : IGTBasicProject<P, S, Lc>, IGTGenericProject
        where P : IGTProjectConfiguration
        where S : GTSystemConfiguration
        where M : IGTAppViewModel
        where Lc : IGTLicenseContext
        where Ac : IGTActivatorContext
    {
        Ac ActivatorContext { get; }
        M Model { get; }
    }
}
