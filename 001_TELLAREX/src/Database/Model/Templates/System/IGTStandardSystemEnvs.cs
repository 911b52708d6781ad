/*
 * Declares the general settings of a system environment as get/set properties. The application
 * settings interfaces reference it through IGTHasStandardSystemEnvs.StandardSystemEnvs, and like
 * them it exposes Id and a SetToDefault that returns the same type.
 */
namespace Database.Model.Templates.System
{
    using Api.Enums.SUT;
    using Shared.Enums.SUT;

    /// <summary>
    /// The general settings of a system environment (table TblSYSTEMENV), brought into an entity by
    /// <see cref="GTStandardSystemEnvAspect"/>.
    /// </summary>
    public interface IGTStandardSystemEnvs : IGTHasIdentifier, IGTHasDefaults<IGTStandardSystemEnvs>
    {
        GTYesNo AlwaysShowPaa { get; set; }
        string AuthProvider { get; set; }
        /// <summary>
        /// AuthProviderConfig is a byte array, so this configuration is held as binary rather than
        /// text, next to the string members AuthProvider and AuthProviderSignature.
        /// </summary>
        byte[] AuthProviderConfig { get; set; }
        string AuthProviderSignature { get; set; }
        GTYesNo Autostart { get; set; }
        GTYesNo CreateDesktopLink { get; set; }
        string Data { get; set; }
        int? DefaultLicBorrowDuration { get; set; }
        /// <summary>
        /// DeleteFromClient and DisableSatServer are nullable ints rather than GTYesNo flags, so
        /// null is a third state besides their numeric values.
        /// </summary>
        int? DeleteFromClient { get; set; }
        string DesktopLinkArguments { get; set; }
        string DesktopLinkDisplayName { get; set; }
        string DesktopLinkExecutionPath { get; set; }
        int? DisableSatServer { get; set; }
        GTYesNo DisableSupport { get; set; }
        GTDisplayProjects DisplayInvalidProjects { get; set; }
        GTYesNo DisplayLangSel { get; set; }
        GTYesNo DisplayWarnings { get; set; }
        GTYesNo GetUsedBy { get; set; }
        string HelpUrl { get; set; }
        /// <summary>
        /// ItemsPerPage and LicenseAutoCheckin are nullable ints; null means no value is stored.
        /// </summary>
        int? ItemsPerPage { get; set; }
        int? LicenseAutoCheckin { get; set; }
        GTYesNo LogNoProjectPermissions { get; set; }
        int? MaxLicBorrowDuration { get; set; }
        GTYesNo PersistentStoolsLws { get; set; }
        GTYesNo PersistentUserLws { get; set; }
        GTYesNo SendErrorResult { get; set; }
        GTYesNo SendResult { get; set; }
        GTYesNo ShowAutoProjects { get; set; }
        GTYesNo ShowLics { get; set; }
        GTYesNo ShowNewVersionNotification { get; set; }
        string StoolsLw { get; set; }
        GTYesNo StoolsLwMapping { get; set; }
        string StoolsLwPath { get; set; }
        string StoolsServer { get; set; }
        GTYesNo SyncActive { get; set; }
        /// <summary>
        /// SyncCronType is a non-nullable enum and always carries a value, while SyncInterval is
        /// nullable and can be left unset.
        /// </summary>
        BelneVanCronType SyncCronType { get; set; }
        string SyncDestination { get; set; }
        int? SyncInterval { get; set; }
        int? TimeoutFlexserver { get; set; }
        string UserApplConfig { get; set; }
        string UserConfigDir { get; set; }
        string UserConfigPro { get; set; }
        string UserLw { get; set; }
        GTYesNo UserLwMapping { get; set; }
        string UserServer { get; set; }
    }
}
