namespace GARDENOR.Shared.Messages
{
    /// <summary>
    /// Asks GARDENOR to restart, e.g. after a project borrowed licences.
    /// </summary>
    public class GTDoRestartMessage
    {
        public GTDoRestartMessage(bool force)
        {
            Force = force;
        }

        public bool Force { get; }
    }
}
