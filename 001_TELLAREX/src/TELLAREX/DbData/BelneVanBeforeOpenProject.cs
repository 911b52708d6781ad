using Shared.Enums.SUT;

namespace TELLAREX.DbData
{
    /// <summary>
    /// Stored code of the SyncBeforeProjectStart switch of an application table; UseSystemEnv
    /// defers to the system environment, like <see cref="GTYesNo.Inherit"/>.
    /// </summary>
    public enum BelneVanBeforeOpenProject
    {
        UseSystemEnv = (int)GTYesNo.Inherit
    }
}
