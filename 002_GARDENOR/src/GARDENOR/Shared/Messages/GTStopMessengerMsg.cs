namespace GARDENOR.Shared.Messages
{
    /// <summary>
    /// Sent by the application syncher once it has asked for a restart.
    /// </summary>
    public class GTStopMessengerMsg
    {
    }
}
