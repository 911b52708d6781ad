using Shared.DApp.Generic;

namespace Shared.DApp
{
    /// <summary>
    /// A CAD application with the hooks its projects run through when they are validated and started.
    /// </summary>
    public interface IGTApp<P, S, M, Lc, Ac> : IGTBaseApp
        where P : IGTProjectConfiguration
        where S : GTSystemConfiguration
        where M : IGTAppViewModel
        where Lc : IGTLicenseContext
        where Ac : IGTActivatorContext
    {
        void OnAfterStart(IGTProject<P, S, M, Lc, Ac> prj);
        void OnBeforeStart(IGTProject<P, S, M, Lc, Ac> prj);
        void OnStart(IGTProject<P, S, M, Lc, Ac> prj);
        void OnValidate(IGTProject<P, S, M, Lc, Ac> prj);
    }
}
