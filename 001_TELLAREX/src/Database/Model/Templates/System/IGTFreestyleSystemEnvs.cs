namespace Database.Model.Templates.System
{
    /// <summary>
    /// System environment settings of free style projects.
    /// </summary>
    public interface IGTFreestyleSystemEnvs : IGTHasIdentifier, IGTHasStandardSystemEnvs, IGTHasDefaults<IGTFreestyleSystemEnvs>
    {
    }
}
