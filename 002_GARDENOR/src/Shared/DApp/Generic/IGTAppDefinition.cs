using Shared.AppStatus;

namespace Shared.DApp.Generic
{
    /// <summary>
    /// An installed release of a CAD application.
    /// </summary>
    public interface IGTAppDefinition
    {
        GTProjectGroup GetAutoGroup();

        long GetComparableVersion();

        string GetRelease();

        /// <summary>
        /// The app state that is set while this application's files are synchronised.
        /// </summary>
        GTAppStates GetSyncRunningFlag();

        string GetVersion();

        bool HasErrors();
    }
}
