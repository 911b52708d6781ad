using GARDENOR.Shared.DApp.Generic;

namespace Shared.DApp.Generic
{
    /// <summary>
    /// A project of any application, as lists and rights see it: Id and ProjectType name it.
    /// </summary>
    public interface IGTGenericProject
    {
        string Description { get; }
        long Id { get; }
        string Name { get; }
        GTProjectType ProjectType { get; }
    }
}
