using System.Collections.Generic;
using Shared.DApp.Generic;

namespace GARDENOR.Core
{
    /// <summary>
    /// The projects the builders created, one entry a project.
    /// </summary>
    public class GTProjectRegistry : List<IGTGenericProject>
    {
    }
}
