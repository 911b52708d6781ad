/*
 * Defines four settings records that each carry a long Id and a SetToDefault method that writes a
 * fixed baseline into their properties. Three of them also carry a SystemEnvId, which their reset
 * sets to -1. Property initializers give a new object mostly Inherit flags, empty strings and
 * nulls, while SetToDefault writes concrete Yes/No choices, numbers and path templates, so a newly
 * constructed object and a reset object differ. SetToDefault only assigns properties, and only the
 * TblSYSTEMCREO reset reads outside state: the machine name and the host and domain names used for
 * its Windchill server fields.
 */
using System;
using System.Net.NetworkInformation;
using CreoApp.Install.Enum;
using Shared.Enums.SUT;

namespace Database.Model.Templates.System;

/// <summary>
/// Settings row whose install fields use the Creo install enums. Its reset leaves Id,
/// FreeDiskSpace, PTCDefaultLicServer, ProWtThreads and SyncProeKeys untouched, so those keep
/// whatever values they held before the call.
/// </summary>
public class TblSYSTEMCREO : IGTIsSystemEnv, IGTHasSystemEnv {
    /// <summary>
    /// Set to default values
    /// </summary>
    public void SetToDefault() {
        // Each assignment overwrites the current value unconditionally, so calling this on a
        // loaded row discards its stored settings for every property listed here.
        AdditionalFiles = string.Empty;
        AdminPassword = string.Empty;
        AdminUserName = string.Empty;
        AltPath = string.Empty;
        UseAltPath = GTYesNo.No;
        AutoReg = GTYesNo.No;
        AutoRen = GTYesNo.No;
        BrowserUrls = string.Empty;
        CalLicExtensions = GTYesNo.No;
        CompressWs = GTYesNo.No;
        ConfigFileLocation = 2;
        ConfigInHome = GTYesNo.No;
        CopyConfigPro = GTYesNo.Yes;
        CopyConfigSup = GTYesNo.Yes;
        CopyConfigUi = GTYesNo.Yes;
        // For a DateTime? property, default is null, so any stored expiry is cleared rather than
        // set to a date.
        CredentialsEol = default;
        CopyConfVal = GTYesNo.Yes;
        // Text such as %APPDATA% or %GARDENOR_PROERELEASE% is stored exactly as written; nothing
        // in this class expands these placeholders.
        CreoAgentHome = @"%APPDATA%\PTC\ProENGINEER\%GARDENOR_PROERELEASE%";
        DefaultLicBorrowDuration = 10;
        DelConfigProInHome = GTYesNo.Yes;
        DelConfigProInStart = GTYesNo.Yes;
        DelConfigProInText = GTYesNo.Yes;
        DelConfigProInAltPath = GTYesNo.Yes;
        DelConfigSupInAltPath = GTYesNo.Yes;
        DelConfigUiInAltPath = GTYesNo.Yes;
        DelConfigSupInText = GTYesNo.Yes;
        DelConfigUiInHome = GTYesNo.No;
        DelConfigUiInStart = GTYesNo.No;
        DelConfigUiInText = GTYesNo.Yes;
        DelMapkeysProInAltPath = GTYesNo.Yes;
        DelMapkeysProInHome = GTYesNo.Yes;
        DelMapkeysProInText = GTYesNo.Yes;
        DeleteConfVal = GTYesNo.No;
        DisplayCreoSel = GTYesNo.No;
        DisplayInvalidProjects = 1;
        DisplayLangSel = GTYesNo.No;
        DoTaskKills = GTYesNo.No;
        DupGroup = GTYesNo.Yes;
        EnableStopBatches = GTYesNo.No;
        EnableWfKeys = GTYesNo.No;
        // This setting uses its own enum from Api.Enums.SUT instead of GTYesNo, so its Yes member
        // is a different type from the GTYesNo.Yes used elsewhere.
        ExtractMapkeysPro = Api.Enums.SUT.GTExtractMapkeysPro.Yes;
        ExtractMapkeysSup = GTYesNo.Yes;
        GetLicExtensions = GTYesNo.Yes;
        GetUsedBy = GTYesNo.No;
        InstallDiagnosticTools = GTYesNo.No;
        InstallExecutionPath = string.Empty;
        InstallHelp = GTYesNo.No;
        InstallMethod = GTCreoInstallMethod.Automatic;
        InstallTargetFolder = string.Empty;
        InstallThumbnailViewer = GTYesNo.No;
        InstallType = GTCreoInstallType.Upgrade;
        // Only SystemEnvId is reset to -1 here; Id keeps its current value.
        SystemEnvId = -1;
        // The enum is cast to int and assigned to a short property. This compiles because the cast
        // is a constant that fits in short; a non-constant int would need an explicit narrowing
        // cast.
        Lang = (int) GTLanguage.English;
        MaxHttpUpload = 4;
        MaxLicBorrowDuration = 14;
        OptimizeActivex = GTYesNo.No;
        OnlyProjectKey = GTYesNo.Yes;
        PlotConfigDir = @"%GARDENOR_CONFIGURATION_DIR%\plot";
        PlotFileDir = "%TEMP%";
        ProeDir = string.Empty;
        ProeStdKey = string.Empty;
        ProeUserDir = string.Empty;
        PtcWfCache = @"%PTC_WF_ROOT%\Cache";
        PtcWfRoot = @"%APPDATA%\PTC\ProENGINEER\%GARDENOR_PROERELEASE%";
        ShowLics = GTYesNo.Yes;
        SetupFolder = string.Empty;
        Data = string.Empty;
        DupGroup = GTYesNo.Yes;
        Mc = string.Empty;
        OnlyProjectKey = GTYesNo.No;
        StopWssize = 0;
        // nameof produces the member name as text, so WcContext becomes "Standard" whatever
        // numeric value that member has. Renaming the enum member would change the stored string.
        WcContext = nameof(GTContextType.Standard);
        WcContextType = 3;
        WcSetOnline = GTYesNo.No;
        // Environment.MachineName is read when SetToDefault runs, so resetting the same row on
        // different computers gives different server names.
        WcSrvName = Environment.MachineName;
        WcSrvUrl = "http://" + GetFqdn() + "/Windchill";
        WcWs = nameof(GTContextType.Standard);
        SyncBeforeProjectStart = GTYesNo.No;
        SyncOnDisconnect = GTYesNo.No;
        UsePdm = 2;
        TrailDir = @"%TEMP%\Proe";
        UiFileLocation = 1;
        UserConfigDir = @"%GARDENOR_ROOT_DIR%\userdata\%username%";
        UserConfigPro = "config_user.pro";
        UserConfigUi = "config_user.ui";
        FilterCreoLang = GTYesNo.Inherit;
        TimeoutFlexServer = 0;
        ShowNewVersionNotification = GTYesNo.No;
        WriteFireWallEntries = GTYesNo.No;
        XmlFiles = string.Empty;
    }

    internal static string GetFqdn() {
        IPGlobalProperties ipGlobalProps = IPGlobalProperties.GetIPGlobalProperties();
        return $"{ipGlobalProps.HostName}.{ipGlobalProps.DomainName}";
    }

    /// <summary>
    /// These initializers only apply when an object is constructed; SetToDefault assigns its own
    /// values and ignores them. For example, AutoReg starts as Inherit but becomes No after a
    /// reset.
    /// </summary>
    public string AdditionalFiles { get; set; } = string.Empty;
    public string AdminPassword { get; set; } = string.Empty;
    public string AdminUserName { get; set; } = string.Empty;
    public string AltPath { get; set; } = string.Empty;
    public GTYesNo AutoReg { get; set; } = GTYesNo.Inherit;
    public GTYesNo AutoRen { get; set; } = GTYesNo.Inherit;
    public string BrowserUrls { get; set; } = string.Empty;
    public GTYesNo CalLicExtensions { get; set; } = GTYesNo.Inherit;
    /// <summary>
    /// Starts at 0 on a new object, while SetToDefault writes 2.
    /// </summary>
    public short ConfigFileLocation { get; set; }
    public GTYesNo CompressWs { get; set; } = GTYesNo.Inherit;
    public GTYesNo ConfigInHome { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyConfigPro { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyConfigSup { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyConfigUi { get; set; } = GTYesNo.Inherit;

    /// <summary>
    /// Nullable, so a row can have no credentials expiry at all.
    /// </summary>
    public DateTime? CredentialsEol { get; set; }
    public GTYesNo CopyConfVal { get; set; } = GTYesNo.Inherit;
    public string CreoAgentHome { get; set; } = string.Empty;
    public string Data { get; set; } = string.Empty;
    /// <summary>
    /// Starts at 0 on a new object but becomes 10 after a reset. MaxLicBorrowDuration starts null
    /// and becomes 14.
    /// </summary>
    public int? DefaultLicBorrowDuration { get; set; } = 0;
    public GTYesNo DelConfigProInAltPath { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigProInHome { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigProInStart { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigProInText { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigSupInAltPath { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigSupInText { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigUiInAltPath { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigUiInHome { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigUiInStart { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigUiInText { get; set; } = GTYesNo.Inherit;
    public GTYesNo DeleteConfVal { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelMapkeysProInAltPath { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelMapkeysProInHome { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelMapkeysProInText { get; set; } = GTYesNo.Inherit;

    public GTYesNo DisplayCreoSel { get; set; } = GTYesNo.Inherit;
    public short DisplayInvalidProjects { get; set; }

    public GTYesNo DisplayLangSel { get; set; } = GTYesNo.Inherit;
    public GTYesNo DoTaskKills { get; set; } = GTYesNo.Inherit;
    public GTYesNo DupGroup { get; set; } = GTYesNo.Inherit;
    public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;
    public GTYesNo EnableWfKeys { get; set; } = GTYesNo.Inherit;
    public Api.Enums.SUT.GTExtractMapkeysPro ExtractMapkeysPro { get; set; } =
        Api.Enums.SUT.GTExtractMapkeysPro.Inherit;

    public GTYesNo ExtractMapkeysSup { get; set; } = GTYesNo.Inherit;
    public GTYesNo FilterCreoLang { get; set; } = GTYesNo.Inherit;
    public string FreeDiskSpace { get; set; } = string.Empty;
    public GTYesNo GetLicExtensions { get; set; } = GTYesNo.Inherit;
    public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;

    /// <summary>
    /// Not assigned by SetToDefault, unlike Id in the other three classes, which their reset sets
    /// to -1.
    /// </summary>
    public long Id { get; set; }
    public GTYesNo InstallDiagnosticTools { get; set; } = GTYesNo.Inherit;
    public string InstallExecutionPath { get; set; } = string.Empty;
    public GTYesNo InstallHelp { get; set; } = GTYesNo.Inherit;
    public CreoApp.Install.Enum.GTCreoInstallMethod InstallMethod { get; set; }
    public string InstallTargetFolder { get; set; } = string.Empty;
    public GTYesNo InstallThumbnailViewer { get; set; } = GTYesNo.Inherit;
    public CreoApp.Install.Enum.GTCreoInstallType InstallType { get; set; }
    public short Lang { get; set; }
    public string Mc { get; set; } = string.Empty;


    /// <summary>
    /// Null on a new object; SetToDefault sets it to 4.
    /// </summary>
    public int? MaxHttpUpload { get; set; }
    public int? MaxLicBorrowDuration { get; set; }

    public GTYesNo OnlyProjectKey { get; set; } = GTYesNo.Inherit;
    public GTYesNo OptimizeActivex { get; set; } = GTYesNo.Inherit;

    public string PlotConfigDir { get; set; } = string.Empty;
    public string PlotFileDir { get; set; } = string.Empty;
    public int? PTCDefaultLicServer { get; set; }
    public string ProeDir { get; set; } = string.Empty;
    public string ProeStdKey { get; set; } = string.Empty;
    public string ProeUserDir { get; set; } = string.Empty;
    /// <summary>
    /// Starts at 4 and keeps whatever value it has through SetToDefault, which never assigns it.
    /// </summary>
    public int? ProWtThreads { get; set; } = 4;
    public string PtcWfCache { get; set; } = string.Empty;
    public string PtcWfRoot { get; set; } = string.Empty;
    public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;
    public GTYesNo ShowNewVersionNotification { get; set; } = GTYesNo.Inherit;
    public string SetupFolder { get; set; } = string.Empty;
    public int? StopWssize { get; set; }
    public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;
    /// <summary>
    /// Starts at 0 and is not changed by SetToDefault.
    /// </summary>
    public short SyncProeKeys { get; set; }
    public GTYesNo SyncOnDisconnect { get; set; } = GTYesNo.Inherit;
    public long SystemEnvId { get; set; }
    public int? TimeoutFlexServer { get; set; }
    public string TrailDir { get; set; } = string.Empty;
    public GTYesNo UseAltPath { get; set; } = GTYesNo.Inherit;
    public short UiFileLocation { get; set; }
    public string UserConfigDir { get; set; } = string.Empty;
    public string UserConfigPro { get; set; } = string.Empty;
    public string UserConfigUi { get; set; } = string.Empty;
    public short UsePdm { get; set; }
    public string WcContext { get; set; } = string.Empty;
    public short WcContextType { get; set; }
    public GTYesNo WcSetOnline { get; set; } = GTYesNo.Inherit;
    public string WcSrvName { get; set; } = string.Empty;
    public string WcSrvUrl { get; set; } = string.Empty;
    public string WcWs { get; set; } = string.Empty;
    public GTYesNo WriteFireWallEntries { get; set; } = GTYesNo.Inherit;
    public string XmlFiles { get; set; } = string.Empty;
}

/// <summary>
/// Environment row that implements only IGTIsSystemEnv and has no SystemEnvId; its reset sets its
/// own Id to -1. Unlike the other resets, several of its flags are reset to Inherit rather than to
/// Yes or No.
/// </summary>
public class TblSYSTEMENV : IGTIsSystemEnv {
    /// <summary>
    /// Set to default values
    /// </summary>
    public void SetToDefault() {
        AlwaysShowPaa = GTYesNo.No;
        // Sets the same "Windows User" text the property initializer uses, so this value matches
        // whether the object is new or reset.
        AuthProvider = "Windows User";
        AuthProviderSignature = string.Empty;
        Autostart = GTYesNo.Yes;
        CreateDesktopLink = GTYesNo.No;
        // default on int? is null, so DeleteFromClient, DisableSatServer and LicenseAutoCheckin
        // end up null rather than 0.
        DeleteFromClient = default;
        DesktopLinkArguments = string.Empty;
        DesktopLinkDisplayName = string.Empty;
        DesktopLinkExecutionPath = string.Empty;
        DisableSatServer = default;
        DisableSupport = GTYesNo.No;
        DisplayInvalidProjects = 1;
        DisplayLangSel = GTYesNo.No;
        DisplayWarnings = GTYesNo.Yes;
        // Reset to Inherit, the same value the initializer gives, so a reset does not force a
        // concrete choice for this flag. The same holds for ShowNewVersionNotification, ShowLics,
        // SyncActive and UserLwMapping.
        GetUsedBy = GTYesNo.Inherit;
        HelpUrl = string.Empty;
        ItemsPerPage = 4;
        LicenseAutoCheckin = default;
        LogNoProjectPermissions = GTYesNo.No;
        PersistentStoolsLws = GTYesNo.No;
        PersistentUserLws = GTYesNo.No;
        SendErrorResult = GTYesNo.No;
        SendResult = GTYesNo.No;
        ShowAutoProjects = GTYesNo.No;
        ShowNewVersionNotification = GTYesNo.Inherit;
        ShowLics = GTYesNo.Inherit;
        StoolsLw = string.Empty;
        StoolsLwMapping = GTYesNo.No;
        StoolsLwPath = string.Empty;
        StoolsServer = string.Empty;
        SyncActive = GTYesNo.Inherit;
        // The reset uses 3 while the property initializer uses 4, so a new object and a reset
        // object disagree on this value.
        SyncCronType = 3;
        SyncDestination = string.Empty;
        // SyncInterval is null on a new object and becomes 120 after a reset.
        SyncInterval = 120;
        UserLw = string.Empty;
        UserLwMapping = GTYesNo.Inherit;
        UserServer = string.Empty;
        Id = -1;
    }

    public GTYesNo AlwaysShowPaa { get; set; } = GTYesNo.Inherit;
    public string AuthProvider { get; set; } = "Windows User";
    public string AuthProviderSignature { get; set; } = string.Empty;
    public GTYesNo Autostart { get; set; } = GTYesNo.Inherit;
    /// <summary>
    /// Nullable raw bytes with no initializer, so the value is null on a new object. SetToDefault
    /// does not assign it, so any stored configuration survives a reset.
    /// </summary>
    public byte[]? AuthProviderConfig { get; set; }
    public GTYesNo CreateDesktopLink { get; set; } = GTYesNo.Inherit;
    public int? DeleteFromClient { get; set; }
    public int? DisableSatServer { get; set; }
    public GTYesNo DisableSupport { get; set; } = GTYesNo.Inherit;
    public string DesktopLinkArguments { get; set; } = string.Empty;
    public string DesktopLinkDisplayName { get; set; } = string.Empty;
    public string DesktopLinkExecutionPath { get; set; } = string.Empty;
    /// <summary>
    /// A new object starts at 2, while SetToDefault writes 1.
    /// </summary>
    public short DisplayInvalidProjects { get; set; } = 2;
    public GTYesNo DisplayLangSel { get; set; } = GTYesNo.Inherit;
    public GTYesNo DisplayWarnings { get; set; } = GTYesNo.Inherit;
    public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;
    public string HelpUrl { get; set; } = string.Empty;
    public long Id { get; set; }
    public int? ItemsPerPage { get; set; }
    public int? LicenseAutoCheckin { get; set; }
    public GTYesNo LogNoProjectPermissions { get; set; } = GTYesNo.Inherit;
    public GTYesNo PersistentStoolsLws { get; set; } = GTYesNo.Inherit;
    public GTYesNo PersistentUserLws { get; set; } = GTYesNo.Inherit;
    public GTYesNo SendErrorResult { get; set; } = GTYesNo.Inherit;
    public GTYesNo SendResult { get; set; } = GTYesNo.Inherit;
    public GTYesNo ShowAutoProjects { get; set; } = GTYesNo.Inherit;
    public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;
    public GTYesNo ShowNewVersionNotification { get; set; } = GTYesNo.Inherit;
    public string StoolsLw { get; set; } = string.Empty;
    public GTYesNo StoolsLwMapping { get; set; } = GTYesNo.Inherit;
    public string StoolsLwPath { get; set; } = string.Empty;
    public string StoolsServer { get; set; } = string.Empty;
    public GTYesNo SyncActive { get; set; } = GTYesNo.Inherit;
    /// <summary>
    /// This initializer of 4 only applies to new objects; the reset overwrites it with 3.
    /// </summary>
    public short SyncCronType { get; set; } = 4;
    public string SyncDestination { get; set; } = string.Empty;
    public int? SyncInterval { get; set; }
    public string UserLw { get; set; } = string.Empty;
    public GTYesNo UserLwMapping { get; set; } = GTYesNo.Inherit;
    public string UserServer { get; set; } = string.Empty;
}

/// <summary>
/// Small install row with two text fields and two keys. SetToDefault assigns every property it
/// declares: both strings become empty and both Id and SystemEnvId become -1.
/// </summary>
public class TblSYSTEMINSTALL : IGTIsSystemEnv, IGTHasSystemEnv {
    /// <summary>
    /// Set to default values
    /// </summary>
    public void SetToDefault() {
        Data = string.Empty;
        Id = -1;
        InstallDir = string.Empty;
        StartupFolder = string.Empty;
        SystemEnvId = -1;
    }

    public string Data { get; set; } = string.Empty;
    public long Id { get; set; }
    public string InstallDir { get; set; } = string.Empty;
    public string StartupFolder { get; set; } = string.Empty;
    public long SystemEnvId { get; set; }
}

/// <summary>
/// Settings row whose location fields are stored as short. Its reset fills them from constant
/// GTConfigLocation casts, which fit in short.
/// </summary>
public class TblSYSTEMINV : IGTIsSystemEnv, IGTHasSystemEnv {
    /// <summary>
    /// Set to default values
    /// </summary>
    public void SetToDefault() {
        // AddInLocation, ConfigLocation and UiLocation all get the same ExecutionPath value. The
        // enum is cast to int, and that constant is narrowed implicitly to the short property.
        AddInLocation = (int) GTConfigLocation.ExecutionPath;
        CanSelectMode = GTYesNo.No;
        ConfigLocation = (int) GTConfigLocation.ExecutionPath;
        ConfigPath = string.Empty;
        CopyAddIns = GTYesNo.Yes;
        CopyApplConfig = GTYesNo.Yes;
        CopyCustomFile = GTYesNo.Yes;
        Data = string.Empty;
        // The reset sets the borrow duration to 4 here, whereas TblSYSTEMCREO resets its own to
        // 10. Both reset MaxLicBorrowDuration to 14.
        DefaultLicBorrowDuration = 4;
        DelAddInsDependent = GTYesNo.Yes;
        DelAddInsIndependent = GTYesNo.Yes;
        DelApplConfig = GTYesNo.Yes;
        DelCustomFile = GTYesNo.Yes;
        EnableStopBatches = GTYesNo.No;
        FilterLang = GTYesNo.Yes;
        Id = -1;
        InstallDir = string.Empty;
        Lang = (int) GTLanguage.English;
        MaxLicBorrowDuration = 14;
        StartupFolder = string.Empty;
        SyncBeforeProjectStart = GTYesNo.No;
        SystemEnvId = -1;
        UiLocation = (int) GTConfigLocation.ExecutionPath;
        UiPath = string.Empty;
        // Only file names are stored here. UserConfigDir holds the placeholder directory text,
        // unexpanded, in the same form TblSYSTEMCREO uses.
        UserApplConfig = "config_user.xml";
        UserConfigDir = @"%GARDENOR_ROOT_DIR%\userdata\%username%";
        UserCustomFile = "ui_user.xml";
    }

    public GTYesNo CanSelectMode { get; set; } = GTYesNo.Inherit;
    public short ConfigLocation { get; set; }
    public string ConfigPath { get; set; } = string.Empty;
    public GTYesNo CopyAddIns { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyApplConfig { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyCustomFile { get; set; } = GTYesNo.Inherit;
    public string Data { get; set; } = string.Empty;
    public GTYesNo DelAddInsDependent { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelAddInsIndependent { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelApplConfig { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelCustomFile { get; set; } = GTYesNo.Inherit;
    /// <summary>
    /// Null on a new object; only SetToDefault gives it a number.
    /// </summary>
    public int? DefaultLicBorrowDuration { get; set; }
    public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;
    public GTYesNo FilterLang { get; set; } = GTYesNo.Inherit;
    public long Id { get; set; }
    public string InstallDir { get; set; } = string.Empty;
    public short Lang { get; set; }
    public int? MaxLicBorrowDuration { get; set; }
    /// <summary>
    /// ContentCenterDir, CopyContentCenterLibs and DelContentCenterLibs are not assigned by
    /// SetToDefault. They keep their current values, starting from an empty string and Inherit.
    /// </summary>
    public string ContentCenterDir { get; set; } = string.Empty;
    public GTYesNo CopyContentCenterLibs { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelContentCenterLibs { get; set; } = GTYesNo.Inherit;
    public string StartupFolder { get; set; } = string.Empty;
    public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;
    public long SystemEnvId { get; set; }
    public short UiLocation { get; set; }
    public string UiPath { get; set; } = string.Empty;
    public string UserApplConfig { get; set; } = string.Empty;
    public string UserConfigDir { get; set; } = string.Empty;
    public string UserCustomFile { get; set; } = string.Empty;
    /// <summary>
    /// Declared last but set first in SetToDefault; it starts at 0 until a reset assigns
    /// ExecutionPath.
    /// </summary>
    public short AddInLocation { get; set; }
}
