namespace Shared.DApp
{
    /// <summary>
    /// The view model of an application's projects.
    /// </summary>
    public interface IGTAppViewModel
    {
    }
}
