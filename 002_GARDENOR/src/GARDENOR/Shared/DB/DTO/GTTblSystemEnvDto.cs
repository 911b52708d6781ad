/*
 * Holds one row of the SYSTEM_ENV settings as a flat set of read/write properties: mostly GTYesNo
 * flags, some other enum choices, paths and numbers kept as strings, and a few nullable counts.
 * The class has two starting states. The constructor sets most enum choices to Inherit and the
 * Ced* strings to empty, and leaves everything else at its type default. SetToDefault then
 * overwrites the same instance with concrete values. The only computed member is
 * TimeoutFlexserverInMilliseconds, which turns the text timeout into milliseconds and falls back
 * to 30000. None of this code reads or writes the members it inherits from GTSystemConfiguration.
 */
using App_CED.DApp.CoCreate.Enum;
using System;
using Api.Enums.SUT;
using Shared.DApp;
using Shared.Enums.SUT;

namespace GARDENOR.Shared.DB.DTO 
{
    /// <summary>
    /// DTO for table "SYSTEM_ENV".
    /// </summary>
    public class GTTblSystemEnvDto: GTSystemConfiguration
    {
        /// <summary>
        /// The constructor sets GTYesNo flags like this one to Inherit, and SetToDefault sets most
        /// of them to No. A new instance and a defaulted one therefore differ in most such flags.
        /// </summary>
        public GTYesNo AlwaysShowPaa { get; set; }
        public GTYesNo Autostart { get; set; }
        /// <summary>
        /// The constructor does not set this string, so it stays null until SetToDefault makes it
        /// empty. Most other strings not prefixed Ced behave the same way.
        /// </summary>
        public string BrowserUrls { get; set; }
        public GTYesNo CalLicExtensions { get; set; }
        public GTYesNo CompressWs { get; set; }
        /// <summary>
        /// Is Inherit after construction and Usr after SetToDefault.
        /// </summary>
        public GTConfigFileLocation ConfigFileLocation { get; set; }
        public GTYesNo ConfigInHome { get; set; }
        public GTYesNo CopyConfigPro { get; set; }
        public GTYesNo CopyConfigSup { get; set; }
        public GTYesNo CopyConfigWin { get; set; }
        public GTYesNo CopyConfVal { get; set; }
        public GTYesNo CreateDesktopLink { get; set; }
        public string CreoAgentHome { get; set; }
        /// <summary>
        /// Is null on a new instance and 10 after SetToDefault. MaxLicBorrowDuration goes from null
        /// to 14 the same way.
        /// </summary>
        public Int32? DefaultLicBorrowDuration { get; set; }
        public GTYesNo DelConfigProInHome { get; set; }
        public GTYesNo DelConfigProInStart { get; set; }
        public GTYesNo DelConfigProInText { get; set; }
        public GTYesNo DelConfigSupInText { get; set; }
        public GTYesNo DelConfigWinInHome { get; set; }
        public GTYesNo DelConfigWinInStart { get; set; }
        public GTYesNo DelConfigWinInText { get; set; }
        public GTYesNo DeleteConfVal { get; set; }
        /// <summary>
        /// Is a plain bool rather than GTYesNo, so it has no Inherit state. Both the constructor
        /// and SetToDefault set it to false, and DisableSatServer works the same way.
        /// </summary>
        public bool DeleteFromClient { get; set; }
        public string DesktopLinkArguments { get; set; }
        public string DesktopLinkDisplayName { get; set; }
        public string DesktopLinkExecutionPath { get; set; }
        public bool DisableSatServer { get; set; }
        public GTYesNo DisplayCreoSel { get; set; }
        /// <summary>
        /// Uses its own enum. It starts as Inherit and SetToDefault sets it to Yes, where the
        /// GTYesNo flags mostly get No.
        /// </summary>
        public GTDisplayProjects DisplayInvalidProjects { get; set; }
        public GTYesNo DisplayLangSel { get; set; }
        public GTYesNo EnableStopBatches { get; set; }
        public GTYesNo FilterCreoLang { get; set; }
        public GTYesNo GetLicExtensions { get; set; }
        public GTYesNo GetUsedBy { get; set; }
        public string HelpUrl { get; set; }
        /// <summary>
        /// Is non-nullable, so it reads 0 after construction and -1 after SetToDefault.
        /// </summary>
        public long IntSystemEnvId { get; set; }
        /// <summary>
        /// ItemsPerPage and RowsCount are null on a new instance and 4 after SetToDefault.
        /// </summary>
        public Int32? ItemsPerPage { get; set; }
        public string Lang { get; set; }
        /// <summary>
        /// Is null after both the constructor and SetToDefault.
        /// </summary>
        public Int32? LicenseAutoCheckin { get; set; }
        public GTYesNo LogNoProjectPermissions { get; set; }
        public string MaxHttpUpload { get; set; }
        public Int32? MaxLicBorrowDuration { get; set; }
        public GTYesNo OptimizeActivex { get; set; }
        public GTYesNo PaaDisableSupport { get; set; }
        public GTYesNo PersistentStoolsLws { get; set; }
        public GTYesNo PersistentUserLws { get; set; }
        public string PlotConfigDir { get; set; }
        public string PlotFileDir { get; set; }
        public string ProeDir { get; set; }
        public string ProeStdKey { get; set; }
        public string ProeUserDir { get; set; }
        public string ProwtThreads { get; set; }
        /// <summary>
        /// Is null on a new instance and 0 after SetToDefault. SutStopWssize follows the same
        /// pattern.
        /// </summary>
        public Int64? PtcDefaultLicServer { get; set; }
        public string PtcWfCache { get; set; }
        public string PtcWfRoot { get; set; }
        public int? RowsCount { get; set; }
        public GTYesNo SendErrorResult { get; set; }
        public GTYesNo SendResult { get; set; }
        public GTYesNo ShowAutoProjects { get; set; }
        public GTYesNo ShowLics { get; set; }
        public string StoolsCfgLw { get; set; }
        /// <summary>
        /// Is one of the only two virtual members here, together with SutMc. A subclass can replace
        /// the accessors of either one.
        /// </summary>
        public virtual GTYesNo StoolsLwMapping { get; set; }
        public string StoolsLwPath { get; set; }
        public GTYesNo SutAutoReg { get; set; }
        public GTYesNo SutAutoRen { get; set; }
        public string SutConfigExchange { get; set; }
        public string SutData { get; set; }
        public GTYesNo SutDupGroup { get; set; }
        public GTYesNo SutForceRegister { get; set; }        
        public virtual string SutMc { get; set; }
        public GTYesNo SutOnlyProjectkey { get; set; }
        public Int64? SutStopWssize { get; set; }
        /// <summary>
        /// Goes from Inherit to No under SetToDefault.
        /// </summary>
        public GTPsfSyncType SutSyncProekeys { get; set; }
        public GTYesNo SutTbxAdmin { get; set; }        
        public string SutWcContext { get; set; }
        /// <summary>
        /// Goes from Inherit to Produkt under SetToDefault.
        /// </summary>
        public GTSutWcContextType SutWcContextType { get; set; }
        public GTYesNo SutWcSetOnline { get; set; }
        public string SutWcSrvName { get; set; }
        public string SutWcSrvUrl { get; set; }
        public string SutWcWs { get; set; }
        public GTYesNo SyncActive { get; set; }
        public GTYesNo SyncBeforeProjectStart { get; set; }
        public string SyncCron { get; set; }
        /// <summary>
        /// Goes from Inherit to Cron under SetToDefault. The schedule fields next to it
        /// (SyncInterval, SyncMinute, SyncHour, SyncDays) are strings, so whoever reads them has to
        /// parse them.
        /// </summary>
        public BelneVanCronType SyncCronType { get; set; }
        public string SyncDays { get; set; }
        public string SyncHour { get; set; }
        public string SyncInterval { get; set; }
        public string SyncMinute { get; set; }
        public GTYesNo SyncOnDisconnect { get; set; }
        public string SyncTimeZone { get; set; }
        public GTYesNo TbxAdmin { get; set; }
        /// <summary>
        /// The constructor does not set this property, nor SutTbxAdmin. Both keep their enum's zero
        /// value until SetToDefault sets them to No.
        /// </summary>
        public GTTbxSearchMode TbxSearchMode { get; set; }
        /// <summary>
        /// Holds seconds as text. It is null on a new instance, and SetToDefault sets it to "30".
        /// </summary>
        public String TimeoutFlexserver { get; set; }
        /// <summary>
        /// Has only a getter and recomputes its value from TimeoutFlexserver on every read. It
        /// always returns a number: either the parsed seconds times 1000, or 30000.
        /// </summary>
        public int TimeoutFlexserverInMilliseconds { 
            get 
            {
                try 
                {
                    // int.Parse uses the current culture, accepts surrounding whitespace and a
                    // leading sign, and throws on null, empty, non-numeric or out-of-range text.
                    // Example: "45" gives 45 * 1000 = 45000.
                    int value = int.Parse(TimeoutFlexserver) * 1000;
                    // A value of zero is replaced, so "0" gives 30000. Any other result is
                    // returned as it is, so "-5" gives -5000.
                    return value == 0 ? 30000 : value;
                }
                catch 
                {
                    // Any parse failure ends here. A new instance, whose TimeoutFlexserver is
                    // still null, therefore also reports 30000.
                    return 30000;
                }
            }
        }
        public string TrailDir { get; set; }
        /// <summary>
        /// Goes from Inherit to AppData under SetToDefault.
        /// </summary>
        public GTUiFileLocation UiFileLocation { get; set; }
        public string UserConfigPro { get; set; }
        public string UserConfigWin { get; set; }
        public string UserLw { get; set; }
        public GTYesNo UserLwMapping { get; set; }
        public string UserName { get; set; }
        public string UserServer { get; set; }        
        public GTYesNo WppClientRestart { get; set; }
        public string WppClientService { get; set; }
        /// <summary>
        /// The constructor sets every Ced* property: the strings to empty, the flags to Inherit,
        /// and CedUsePdm to GTCedPdm.Inherit. SetToDefault writes the same values, so these
        /// properties never get a concrete No from either path.
        /// </summary>
        public string CedInstallDir { get; set; }
        public string CedWorkDir { get; set; }
        public string CedLang { get; set; }
        public string CedUserDir { get; set; }
        public GTYesNo CedSyncBeforeProjectStart { get; set; }
        public string CedPlotFile { get; set; }
        public string CedLicenseServer { get; set; }
        public GTYesNo CedShowLics { get; set; }
        public GTYesNo CedGetUsedBy { get; set; }
        public string CedTimeoutLicServer { get; set; }
        public GTYesNo CedDelPlotDefs { get; set; }
        public GTYesNo CedDelSolidPowerDir { get; set; }
        public GTYesNo CedDelDefaultSettings { get; set; }
        public GTYesNo CedWritePlotDefs { get; set; }
        public GTYesNo CedAllowInteraction { get; set; }
        public GTYesNo CedStoreLayoutFile { get; set; }
        public string CedDelFiles { get; set; }
        public GTYesNo CedUseTsPro { get; set; }
        public string CedTsProDir { get; set; }
        public string CedSolidPowerParts { get; set; }
        public GTCedPdm CedUsePdm { get; set; }
        public string CedWmdtProfile { get; set; }
        public string CedWmdtDir { get; set; }
        public string CedWmdtDirCustom { get; set; }
        public string CedWgmHome { get; set; }
        public string CedJavaHome { get; set; }
        public GTYesNo CedHpglPlotten { get; set; }
        /// <summary>
        /// Sets most enum properties to Inherit, and sets HelpUrl and the Ced* strings to empty.
        /// Any property not listed here keeps its type default: null for the other strings and
        /// nullable numbers, 0 for IntSystemEnvId, and the zero enum value for TbxSearchMode and
        /// SutTbxAdmin. Code that reads a new instance must allow for those nulls.
        /// </summary>
        public GTTblSystemEnvDto()
        {
            AlwaysShowPaa = GTYesNo.Inherit;
            Autostart = GTYesNo.Inherit;
            CompressWs = GTYesNo.Inherit;
            ConfigInHome = GTYesNo.Inherit;
            CopyConfigPro = GTYesNo.Inherit;
            CopyConfigSup = GTYesNo.Inherit;
            CopyConfigWin = GTYesNo.Inherit;
            DelConfigProInHome = GTYesNo.Inherit;
            DelConfigProInStart = GTYesNo.Inherit;
            DelConfigProInText = GTYesNo.Inherit;
            DelConfigSupInText = GTYesNo.Inherit;
            DelConfigWinInHome = GTYesNo.Inherit;
            DelConfigWinInStart = GTYesNo.Inherit;
            DelConfigWinInText = GTYesNo.Inherit;
            DisplayInvalidProjects = GTDisplayProjects.Inherit;
            DisplayLangSel = GTYesNo.Inherit;
            DisplayCreoSel = GTYesNo.Inherit;
            EnableStopBatches = GTYesNo.Inherit;
            GetLicExtensions = GTYesNo.Inherit;
            GetUsedBy = GTYesNo.Inherit;
            OptimizeActivex = GTYesNo.Inherit;
            PaaDisableSupport = GTYesNo.Inherit;
            PersistentStoolsLws = GTYesNo.Inherit;
            PersistentUserLws = GTYesNo.Inherit;
            ShowLics = GTYesNo.Inherit;
            SutAutoReg = GTYesNo.Inherit;
            SutAutoRen = GTYesNo.Inherit;
            SutDupGroup = GTYesNo.Inherit;
            SutForceRegister = GTYesNo.Inherit;
            SutOnlyProjectkey = GTYesNo.Inherit;
            SutSyncProekeys = GTPsfSyncType.Inherit;
            SutWcContextType = GTSutWcContextType.Inherit;
            SutWcSetOnline = GTYesNo.Inherit;
            SyncActive = GTYesNo.Inherit;
            CalLicExtensions = GTYesNo.Inherit;
            SyncCronType = BelneVanCronType.Inherit;
            SyncOnDisconnect = GTYesNo.Inherit;
            TbxAdmin = GTYesNo.Inherit;
            ConfigFileLocation = GTConfigFileLocation.Inherit;
            UiFileLocation = GTUiFileLocation.Inherit;
            UserLwMapping = GTYesNo.Inherit;
            WppClientRestart = GTYesNo.Inherit;
            ShowAutoProjects = GTYesNo.Inherit;
            StoolsLwMapping = GTYesNo.Inherit;
            SendResult = GTYesNo.Inherit;
            CopyConfVal = GTYesNo.Inherit;
            DeleteConfVal = GTYesNo.Inherit;
            SendErrorResult = GTYesNo.Inherit;
            LogNoProjectPermissions = GTYesNo.Inherit;
            // DeleteFromClient and DisableSatServer have no Inherit state, so false is the only
            // neutral value the constructor can give them.
            DeleteFromClient = false;
            CreateDesktopLink = GTYesNo.Inherit;
            DisableSatServer = false;
            HelpUrl = string.Empty;
            FilterCreoLang = GTYesNo.Inherit;
            // Setting this to null here matches what the constructor would leave anyway, and
            // SetToDefault does the same.
            LicenseAutoCheckin = null;
            SyncBeforeProjectStart = GTYesNo.Inherit;
            CedInstallDir = string.Empty;
            CedWorkDir = string.Empty;
            CedLang = string.Empty;
            CedUserDir = string.Empty;
            CedSyncBeforeProjectStart = GTYesNo.Inherit;
            CedPlotFile = string.Empty;
            CedLicenseServer = string.Empty;
            CedShowLics = GTYesNo.Inherit;
            CedGetUsedBy = GTYesNo.Inherit;
            CedTimeoutLicServer = string.Empty;
            CedDelPlotDefs = GTYesNo.Inherit;
            CedDelSolidPowerDir = GTYesNo.Inherit;
            CedDelDefaultSettings = GTYesNo.Inherit;
            CedWritePlotDefs = GTYesNo.Inherit;
            CedAllowInteraction = GTYesNo.Inherit;
            CedStoreLayoutFile = GTYesNo.Inherit;
            CedDelFiles = string.Empty;
            CedUseTsPro = GTYesNo.Inherit;
            CedTsProDir = string.Empty;
            CedSolidPowerParts = string.Empty;
            CedUsePdm = GTCedPdm.Inherit;
            CedWmdtProfile = string.Empty;
            CedWmdtDirCustom = string.Empty;
            CedWmdtDir = string.Empty;
            CedWgmHome = string.Empty;
            CedJavaHome = string.Empty;
            CedHpglPlotten = GTYesNo.Inherit;
        }
        /// <summary>
        /// Overwrites every property declared in this class on the current instance; the inherited
        /// members are untouched. Values set earlier, including an IntSystemEnvId, are lost. The
        /// method returns the same object, so it can be chained, for example new
        /// GTTblSystemEnvDto().SetToDefault().
        /// </summary>
        public GTTblSystemEnvDto SetToDefault()
        {
            AlwaysShowPaa = GTYesNo.No;
            Autostart = GTYesNo.No;
            BrowserUrls = string.Empty;
            CalLicExtensions = GTYesNo.No;
            CompressWs = GTYesNo.No;
            ConfigFileLocation = GTConfigFileLocation.Usr;
            ConfigInHome = GTYesNo.No;
            CopyConfigPro = GTYesNo.No;
            CopyConfigSup = GTYesNo.No;
            CopyConfigWin = GTYesNo.No;
            CopyConfVal = GTYesNo.No;
            CreateDesktopLink = GTYesNo.No;
            CreoAgentHome = string.Empty;
            DefaultLicBorrowDuration = 10;
            DelConfigProInHome = GTYesNo.No;
            DelConfigProInStart = GTYesNo.No;
            DelConfigProInText = GTYesNo.No;
            DelConfigSupInText = GTYesNo.No;
            DelConfigWinInHome = GTYesNo.No;
            DelConfigWinInStart = GTYesNo.No;
            DelConfigWinInText = GTYesNo.No;
            DeleteConfVal = GTYesNo.No;
            DeleteFromClient = false;
            DesktopLinkArguments = string.Empty;
            DesktopLinkDisplayName = string.Empty;
            DesktopLinkExecutionPath = string.Empty;
            DisableSatServer = false;
            DisplayCreoSel = GTYesNo.No;
            // Unlike the GTYesNo flags around it, this setting defaults to showing (Yes) rather
            // than No.
            DisplayInvalidProjects = GTDisplayProjects.Yes;
            DisplayLangSel = GTYesNo.No;
            EnableStopBatches = GTYesNo.No;
            GetLicExtensions = GTYesNo.No;
            GetUsedBy = GTYesNo.No;
            // Unlike the 0 that a new instance carries, the identifier is set to -1 here.
            IntSystemEnvId = -1;
            Lang = string.Empty;
            SutTbxAdmin = GTYesNo.No;
            LogNoProjectPermissions = GTYesNo.No;
            MaxHttpUpload = string.Empty;
            MaxLicBorrowDuration = 14;
            OptimizeActivex = GTYesNo.No;
            PaaDisableSupport = GTYesNo.No;
            PersistentStoolsLws = GTYesNo.No;
            PersistentUserLws = GTYesNo.No;
            PlotConfigDir = string.Empty;
            PlotFileDir = string.Empty;
            ProeDir = string.Empty;
            ProeStdKey = string.Empty;
            ProeUserDir = string.Empty;
            ProwtThreads = string.Empty;
            // This and SutStopWssize become 0 rather than staying null.
            PtcDefaultLicServer = 0;
            PtcWfCache = string.Empty;
            PtcWfRoot = string.Empty;
            SendErrorResult = GTYesNo.No;
            SendResult = GTYesNo.No;
            ShowAutoProjects = GTYesNo.No;
            ShowLics = GTYesNo.No;
            StoolsCfgLw = string.Empty;
            StoolsLwMapping = GTYesNo.No;
            StoolsLwPath = string.Empty;
            SutAutoReg = GTYesNo.No;
            SutAutoRen = GTYesNo.No;
            SutConfigExchange = string.Empty;
            SutData = string.Empty;
            SutDupGroup = GTYesNo.No;
            SutForceRegister = GTYesNo.No;
            SutMc = string.Empty;
            SutOnlyProjectkey = GTYesNo.No;
            SutStopWssize = 0;
            SutSyncProekeys = GTPsfSyncType.No;
            SutWcContext = string.Empty;
            // The context type gets a concrete choice, while the context and server strings around
            // it become empty.
            SutWcContextType = GTSutWcContextType.Produkt;
            SutWcSetOnline = GTYesNo.No;
            SutWcSrvName = string.Empty;
            SutWcSrvUrl = string.Empty;
            SutWcWs = string.Empty;
            SyncActive = GTYesNo.No;
            SyncBeforeProjectStart = GTYesNo.No;
            SyncCron = string.Empty;
            SyncCronType = BelneVanCronType.Cron;
            SyncDays = string.Empty;
            SyncHour = string.Empty;
            // The schedule values are stored as strings: SyncInterval "15" and SyncMinute "0".
            // SyncHour and SyncDays stay empty.
            SyncInterval = "15";
            SyncMinute = "0";
            SyncOnDisconnect = GTYesNo.No;
            SyncTimeZone = string.Empty;
            TbxAdmin = GTYesNo.No;
            TbxSearchMode = GTTbxSearchMode.No;
            // "30" maps through TimeoutFlexserverInMilliseconds to 30 * 1000 = 30000. That is the
            // same value the getter falls back to, so a defaulted instance and an unparsable
            // timeout behave alike.
            TimeoutFlexserver = "30";
            TrailDir = string.Empty;
            UiFileLocation = GTUiFileLocation.AppData;
            UserConfigPro = string.Empty;
            UserConfigWin = string.Empty;
            UserLw = string.Empty;
            UserLwMapping = GTYesNo.No;
            UserName = string.Empty;
            UserServer = string.Empty;
            WppClientRestart = GTYesNo.No;
            WppClientService = string.Empty;
            // RowsCount and ItemsPerPage both become 4 here, replacing the null they have after
            // construction.
            RowsCount = 4;
            ItemsPerPage = 4;
            HelpUrl = string.Empty;
            // From this line on, SetToDefault keeps the constructor's values. FilterCreoLang and
            // the Ced* flags stay Inherit, and the Ced* strings stay empty, instead of becoming No
            // like most flags above.
            FilterCreoLang = GTYesNo.Inherit;
            LicenseAutoCheckin = null;
            CedInstallDir = string.Empty;
            CedWorkDir = string.Empty;
            CedLang = string.Empty;
            CedUserDir = string.Empty;
            // Stays Inherit even though SyncBeforeProjectStart is set to No a few lines up.
            CedSyncBeforeProjectStart = GTYesNo.Inherit;
            CedPlotFile = string.Empty;
            CedLicenseServer = string.Empty;
            CedShowLics = GTYesNo.Inherit;
            CedGetUsedBy = GTYesNo.Inherit;
            CedTimeoutLicServer = string.Empty;
            CedDelPlotDefs = GTYesNo.Inherit;
            CedDelSolidPowerDir = GTYesNo.Inherit;
            CedDelDefaultSettings = GTYesNo.Inherit;
            CedWritePlotDefs = GTYesNo.Inherit;
            CedAllowInteraction = GTYesNo.Inherit;
            CedStoreLayoutFile = GTYesNo.Inherit;
            CedDelFiles = string.Empty;
            CedUseTsPro = GTYesNo.Inherit;
            CedTsProDir = string.Empty;
            CedSolidPowerParts = string.Empty;
            // Stays GTCedPdm.Inherit, the same value the constructor sets.
            CedUsePdm = GTCedPdm.Inherit;
            CedWmdtProfile = string.Empty;
            CedWmdtDirCustom = string.Empty;
            CedWmdtDir = string.Empty;
            CedWgmHome = string.Empty;
            CedJavaHome = string.Empty;
            CedHpglPlotten = GTYesNo.Inherit;
            // Returning the same object lets a caller use the reset instance in one expression. No
            // copy is made, so anyone else holding this reference sees the new values.
            return this;
        }
    }
}
