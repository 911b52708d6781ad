using System.Collections.Generic;

namespace Shared.DApp.Generic
{
    /// <summary>
    /// Finds the installed releases of an application.
    /// </summary>
    public interface IGTDefinitionBuilder
    {
        List<IGTAppDefinition> Create();
    }
}
