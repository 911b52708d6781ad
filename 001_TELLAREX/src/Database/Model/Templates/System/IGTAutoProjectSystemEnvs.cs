namespace Database.Model.Templates.System
{
    /// <summary>
    /// System environment settings of auto projects.
    /// </summary>
    public interface IGTAutoProjectSystemEnvs : IGTHasIdentifier, IGTHasStandardSystemEnvs, IGTHasDefaults<IGTAutoProjectSystemEnvs>
    {
    }
}
