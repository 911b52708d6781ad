using System.Collections.Generic;

namespace Shared.DApp.Generic
{
    /// <summary>
    /// Builds the projects of one kind from their configurations.
    /// </summary>
    public interface IGTProjectBuilder<T>
    {
        IEnumerable<IGTGenericProject> Create(bool force);

        IGTGenericProject CreateOne(T prj);
    }
}
