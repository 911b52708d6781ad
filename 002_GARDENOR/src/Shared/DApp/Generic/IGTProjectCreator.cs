namespace Shared.DApp.Generic
{
    /// <summary>
    /// Creates a new project in a group, or a copy of one.
    /// </summary>
    public interface IGTProjectCreator
    {
        IGTGenericProject Copy(object tpl);

        bool CreateNew(GTProjectGroup group);
    }
}
