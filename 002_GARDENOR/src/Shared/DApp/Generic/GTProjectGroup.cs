namespace Shared.DApp.Generic
{
    /// <summary>
    /// A group of projects in the starter, e.g. the group an application puts its automatic
    /// projects in.
    /// </summary>
    public class GTProjectGroup
    {
    }
}
