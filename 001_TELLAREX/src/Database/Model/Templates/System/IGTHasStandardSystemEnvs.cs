namespace Database.Model.Templates.System
{
    /// <summary>
    /// Application settings that hang on a standard system environment: SystemEnvId is stored,
    /// StandardSystemEnvs is the loaded environment and is never mapped.
    /// </summary>
    public interface IGTHasStandardSystemEnvs
    {
        IGTStandardSystemEnvs StandardSystemEnvs { get; set; }

        long SystemEnvId { get; set; }
    }
}
