/*
 * Declares the SolidWorks settings a system environment carries, as get/set properties, with Id,
 * SystemEnvId, the loaded StandardSystemEnvs and SetToDefault coming from its base interfaces.
 */
namespace Database.Model.Templates.System
{
    using App_SolidWorks.DApp.SolidWorks.Enums;
    using Shared.Enums.SUT;

    /// <summary>
    /// SolidWorks settings of a system environment (table TblSYSTEMSWX), brought in by
    /// <see cref="GTSwxSystemEnvsAspect"/>.
    /// </summary>
    public interface IGTSwxSystemEnvs : IGTHasIdentifier, IGTHasStandardSystemEnvs, IGTHasDefaults<IGTSwxSystemEnvs>
    {
        GTYesNo CopySldReg { get; set; }
        string Data { get; set; }
        /// <summary>
        /// DefaultLicBorrowDuration is a string here while MaxLicBorrowDuration is an int?, so the
        /// two cannot be compared without parsing.
        /// </summary>
        string DefaultLicBorrowDuration { get; set; }
        GTYesNo DelConfigCurrentUser { get; set; }
        GTYesNo EnableStopBatches { get; set; }
        GTYesNo FilterLang { get; set; }
        GTYesNo GetUsedBy { get; set; }
        string InstallDir { get; set; }
        GTSolidWorksLang Lang { get; set; }
        int? MaxLicBorrowDuration { get; set; }
        GTYesNo ShowLics { get; set; }
        string StartupFolder { get; set; }
        GTYesNo SyncBeforeProjectStart { get; set; }
        int? TimeoutFlexNetServer { get; set; }
        string UserConfigDir { get; set; }
        string UserConfigSldreg { get; set; }
    }
}
