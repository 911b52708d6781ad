/*
 * Holds an Id, a SystemEnvId and a StandardSystemEnvs object; SetToDefault changes nothing and
 * returns this same instance.
 */
namespace Database.Model.Templates.System;

public class GTAutoProjectSysEnv : IGTAutoProjectSystemEnvs, IGTHasStandardSystemEnvs, IGTHasDefaults<IGTAutoProjectSystemEnvs>, IGTHasIdentifier
{
    public long Id { get; set; }

    public IGTStandardSystemEnvs StandardSystemEnvs { get; set; }

    public long SystemEnvId { get; set; }

    public IGTAutoProjectSystemEnvs SetToDefault()
    {
        return this;
    }
}
