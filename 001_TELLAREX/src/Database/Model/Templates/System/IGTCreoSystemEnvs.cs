/*
 * Declares the Creo settings a system environment carries, as get/set properties. Most switches
 * are GTYesNo, numeric limits are nullable ints where a value may be absent, and a few modes use
 * their own enums. Through its base interfaces an implementer also exposes Id, SystemEnvId with
 * the loaded StandardSystemEnvs, and SetToDefault, which returns the same type.
 */
namespace Database.Model.Templates.System
{
    using System;
    using Api.Enums.SUT;
    using CreoApp.Install.Enum;
    using Shared.Enums.SUT;

    /// <summary>
    /// Creo settings of a system environment (table TblSYSTEMCREO), brought in by
    /// <see cref="GTCreoSystemEnvsAspect"/>; the members are those of <see cref="TblSYSTEMCREO"/>.
    /// </summary>
    public interface IGTCreoSystemEnvs : IGTHasIdentifier, IGTHasStandardSystemEnvs, IGTHasDefaults<IGTCreoSystemEnvs>
    {
        string AdditionalFiles { get; set; }
        /// <summary>
        /// This interface keeps AdminPassword as a plain string property and applies no encoding of
        /// its own.
        /// </summary>
        string AdminPassword { get; set; }
        string AdminUserName { get; set; }
        string AltPath { get; set; }
        GTYesNo AutoReg { get; set; }
        GTYesNo AutoRen { get; set; }
        string BrowserUrls { get; set; }
        GTYesNo CalLicExtensions { get; set; }
        GTYesNo CompressWs { get; set; }
        /// <summary>
        /// ConfigFileLocation and UiFileLocation are plain ints, not enums, so their valid values
        /// are not checked by the type.
        /// </summary>
        int ConfigFileLocation { get; set; }
        GTYesNo ConfigInHome { get; set; }
        GTYesNo CopyConfigPro { get; set; }
        GTYesNo CopyConfigSup { get; set; }
        GTYesNo CopyConfigUi { get; set; }
        GTYesNo CopyConfVal { get; set; }
        /// <summary>
        /// CredentialsEol is nullable, so null stands for no date set.
        /// </summary>
        DateTime? CredentialsEol { get; set; }
        string CreoAgentHome { get; set; }
        string Data { get; set; }
        int? DefaultLicBorrowDuration { get; set; }
        GTYesNo DelConfigProInAltPath { get; set; }
        GTYesNo DelConfigProInHome { get; set; }
        GTYesNo DelConfigProInStart { get; set; }
        GTYesNo DelConfigProInText { get; set; }
        GTYesNo DelConfigSupInAltPath { get; set; }
        GTYesNo DelConfigSupInText { get; set; }
        GTYesNo DelConfigUiInAltPath { get; set; }
        GTYesNo DelConfigUiInHome { get; set; }
        GTYesNo DelConfigUiInStart { get; set; }
        GTYesNo DelConfigUiInText { get; set; }
        GTYesNo DeleteConfVal { get; set; }
        GTYesNo DelMapkeysProInAltPath { get; set; }
        GTYesNo DelMapkeysProInHome { get; set; }
        GTYesNo DelMapkeysProInText { get; set; }
        GTYesNo DisplayCreoSel { get; set; }
        /// <summary>
        /// DisplayInvalidProjects is an int here, while IGTStandardSystemEnvs holds the same name
        /// as the GTDisplayProjects enum, so copying between them needs an explicit cast.
        /// </summary>
        int DisplayInvalidProjects { get; set; }
        GTYesNo DisplayLangSel { get; set; }
        GTYesNo DoTaskKills { get; set; }
        GTYesNo DupGroup { get; set; }
        GTYesNo EnableStopBatches { get; set; }
        GTYesNo EnableWfKeys { get; set; }
        /// <summary>
        /// ExtractMapkeysPro uses GTExtractMapkeysPro, whereas its neighbour ExtractMapkeysSup is a
        /// GTYesNo flag.
        /// </summary>
        GTExtractMapkeysPro ExtractMapkeysPro { get; set; }
        GTYesNo ExtractMapkeysSup { get; set; }
        GTYesNo FilterCreoLang { get; set; }
        string FreeDiskSpace { get; set; }
        GTYesNo GetLicExtensions { get; set; }
        GTYesNo GetUsedBy { get; set; }
        GTYesNo InstallDiagnosticTools { get; set; }
        string InstallExecutionPath { get; set; }
        GTYesNo InstallHelp { get; set; }
        GTCreoInstallMethod InstallMethod { get; set; }
        string InstallTargetFolder { get; set; }
        GTYesNo InstallThumbnailViewer { get; set; }
        GTCreoInstallType InstallType { get; set; }
        /// <summary>
        /// Lang is an int here; the Inventor and SolidWorks settings use language enums and the
        /// Creo Elements/Direct settings a string.
        /// </summary>
        int Lang { get; set; }
        /// <summary>
        /// Nullable ints such as MaxHttpUpload, ProWtThreads and TimeoutFlexServer allow an unset
        /// value, unlike the non-nullable ints SyncProeKeys, UsePdm and WcContextType, which
        /// default to zero.
        /// </summary>
        int? MaxHttpUpload { get; set; }
        int? MaxLicBorrowDuration { get; set; }
        string Mc { get; set; }
        GTYesNo OnlyProjectKey { get; set; }
        GTYesNo OptimizeActivex { get; set; }
        string PlotConfigDir { get; set; }
        string PlotFileDir { get; set; }
        string ProeDir { get; set; }
        string ProeStdKey { get; set; }
        string ProeUserDir { get; set; }
        int? ProWtThreads { get; set; }
        /// <summary>
        /// PTCDefaultLicServer is an int? here, while GTTblProject.PtcDefaultLicServer is a long?,
        /// so values above int.MaxValue do not fit.
        /// </summary>
        int? PTCDefaultLicServer { get; set; }
        string PtcWfCache { get; set; }
        string PtcWfRoot { get; set; }
        string SetupFolder { get; set; }
        GTYesNo ShowLics { get; set; }
        GTYesNo ShowNewVersionNotification { get; set; }
        int? StopWssize { get; set; }
        GTYesNo SyncBeforeProjectStart { get; set; }
        GTYesNo SyncOnDisconnect { get; set; }
        int SyncProeKeys { get; set; }
        int? TimeoutFlexServer { get; set; }
        string TrailDir { get; set; }
        int UiFileLocation { get; set; }
        GTYesNo UseAltPath { get; set; }
        int UsePdm { get; set; }
        string UserConfigDir { get; set; }
        string UserConfigPro { get; set; }
        string UserConfigUi { get; set; }
        string WcContext { get; set; }
        int WcContextType { get; set; }
        GTYesNo WcSetOnline { get; set; }
        string WcSrvName { get; set; }
        string WcSrvUrl { get; set; }
        string WcWs { get; set; }
        GTYesNo WriteFireWallEntries { get; set; }
        string XmlFiles { get; set; }
    }
}
