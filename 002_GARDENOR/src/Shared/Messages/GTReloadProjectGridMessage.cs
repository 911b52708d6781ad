namespace Shared.Messages
{
    /// <summary>
    /// The project grid reloads its group's projects. Carries no data.
    /// </summary>
    public class GTReloadProjectGridMessage
    {
    }
}
