/*
 * Declares a configuration task with validate, before, do and after hooks, each receiving the
 * basic project and the app.
 */
namespace Shared.DApp
{
    using Shared.DApp.Generic;

    /// <summary>
    /// All type parameters are contravariant, so a task written for base type arguments can serve
    /// where more derived ones are required.
    /// </summary>
    public interface IGTConfigTask<in A, in P, in S, in M, in Lc, in Ac>
        where A : IGTApp<P, S, M, Lc, Ac>
        where M : IGTAppViewModel
        where P : IGTProjectConfiguration
        where S : GTSystemConfiguration
        where Lc : IGTLicenseContext
        where Ac : IGTActivatorContext
    {
        void OnAfterDo(IGTBasicProject<P, S, Lc> prj, A app);
        void OnBeforeDo(IGTBasicProject<P, S, Lc> prj, A app);
        void OnDo(IGTBasicProject<P, S, Lc> prj, A app);
        void OnValidate(IGTBasicProject<P, S, Lc> prj, A app);
    }
}
