namespace Database.Model.Templates.System
{
    /// <summary>
    /// A record that belongs to a system environment through its SystemEnvId.
    /// </summary>
    public interface IGTHasSystemEnv
    {
        long SystemEnvId { get; set; }
    }
}
