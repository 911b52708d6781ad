/*
 * Declares the Creo Elements/Direct settings a system environment carries, as get/set properties.
 * Through its base interfaces an implementer also exposes Id, the SystemEnvId it hangs on together
 * with the loaded StandardSystemEnvs, and SetToDefault, which returns the same type so a reset can
 * be chained.
 */
namespace Database.Model.Templates.System
{
    using App_CED.DApp.CoCreate.Enum;
    using Shared.Enums.SUT;

    /// <summary>
    /// Creo Elements/Direct settings of a system environment (table TblSYSTEMCED), brought in by
    /// <see cref="GTCedSystemEnvAspect"/>.
    /// </summary>
    public interface IGTCedSystemEnvs : IGTHasIdentifier, IGTHasStandardSystemEnvs, IGTHasDefaults<IGTCedSystemEnvs>
    {
        GTYesNo AllowInteraction { get; set; }
        int? DefaultLicBorrowDuration { get; set; }
        GTYesNo DelDefaultSettings { get; set; }
        string DelFiles { get; set; }
        GTYesNo DelPlotDefs { get; set; }
        GTYesNo DelSolidPowerDir { get; set; }
        GTYesNo GetUsedBy { get; set; }
        GTYesNo HpglPlotten { get; set; }
        string InstallDir { get; set; }
        string JavaHome { get; set; }
        string Lang { get; set; }
        string LicenseServer { get; set; }
        int? MaxLicBorrowDuration { get; set; }
        string PlotFile { get; set; }
        GTYesNo ShowLics { get; set; }
        string SolidPowerParts { get; set; }
        GTYesNo StoreLayoutFile { get; set; }
        GTYesNo SyncBeforeProjectStart { get; set; }
        /// <summary>
        /// TimeoutLicServer is a string, not a number, so it holds whatever text the implementation
        /// stores.
        /// </summary>
        string TimeoutLicServer { get; set; }
        string TsProDir { get; set; }
        /// <summary>
        /// UsePdm takes the GTCedPdm enum rather than GTYesNo, so its values come from that enum.
        /// </summary>
        GTCedPdm UsePdm { get; set; }
        string UserDir { get; set; }
        GTYesNo UseTsPro { get; set; }
        string WgmHome { get; set; }
        string WmdtDir { get; set; }
        string WmdtDirCustom { get; set; }
        string WmdtProfile { get; set; }
        string WorkDir { get; set; }
        GTYesNo WritePlotDefs { get; set; }
    }
}
