using Shared.DApp.Generic;

namespace Shared.DApp
{
    /// <summary>
    /// What every CAD application offers, whatever its project types.
    /// </summary>
    public interface IGTBaseApp
    {
        bool Borrow { get; }

        IGTAppDefinition GetAppDefinition();

        GTProjectGroup GetAutoGroup();
    }
}
