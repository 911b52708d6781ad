using Shared.Config;
using Shared.Themes;
using GARDENOR.Context;
using System;
using System.Windows;
using System.Windows.Markup;
using NLog.Layouts;
using Shared.Util;

namespace Shared;

/// <summary>
/// App-wide static state; most of it is filled only by Init, so reading Config before Init returns
/// null.
/// </summary>
public class GTGlobals : GTAbstractGlobals
{
    protected static Shared.Config.GTAbstractConfig ConfigImpl;
    private static TELLAREX.AppStatus.TellaRexAppStatusHandler _tellarexAppStatus;

    private static bool _isInit;
    private static global::Shared.AppStatus.GTAppStatusHandler _appStatus;

    /// <summary>
    /// GARDENOR's app states; created on first access and kept alive here, so the handler's
    /// weak message registrations stay in force.
    /// </summary>
    public static global::Shared.AppStatus.GTAppStatusHandler AppStatus
    {
        get { return _appStatus ??= new global::Shared.AppStatus.GTAppStatusHandler(); }
    }

    /// <summary>
    /// GARDENOR's sync servers from the stage's database, set by its start.
    /// </summary>
    public static DB.DTO.GTSyncServerList GetSyncServer { get; set; } = new DB.DTO.GTSyncServerList();

    /// <summary>
    /// GARDENOR's global system environment (Id 1) from the stage's database, set by its start.
    /// </summary>
    public static DB.Model.GTTblSystemEnv SystemEnv { get; set; }

    /// <summary>
    /// The rights of GARDENOR's user, set by its start.
    /// </summary>
    public static GTUserRights UserRights { get; set; }

    /// <summary>
    /// GARDENOR's licences, asked of the licence server.
    /// </summary>
    public static License.GTLicenseManager LicenseManager { get; } = new License.GTLicenseManager();

    /// <summary>
    /// Whether the advanced extension licence is granted (it opens config files in the config editor).
    /// </summary>
    public static bool HasAdvExtLic => LicenseManager.CheckLicense(License.GTLicenseManager.AdvancedExtensionFeature);

    public static Shared.Config.GTAbstractConfig Config
    {
        get { return ConfigImpl; }
    }

    public static TELLAREX.AppStatus.TellaRexAppStatusHandler TellarexAppStatus
    {
        // Created on first access if Init has not run yet.
        get { return (_tellarexAppStatus == null) ? (_tellarexAppStatus = new TELLAREX.AppStatus.TellaRexAppStatusHandler()) : _tellarexAppStatus; }
    }

    /// <summary>
    /// Instance member, unlike the static state around it, so each GTGlobals object has its own
    /// collection.
    /// </summary>
    public GTUnitObservableCollection CurrentUnits { get; } = new GTUnitObservableCollection();

    /// <summary>
    /// Runs only once; later calls return early even if they pass different theme XML.
    /// </summary>
    internal static void Init(string lightThemeXml, string darkThemeXml)
    {
        if (_isInit)
        {
            return;
        }

        ThemeManager = new GTThemeSwitcher(lightThemeXml, darkThemeXml);
        LogfileName = "tellarex.log";
        ConfigImpl = new GTConfig(GARDENOR.Context.GTContextProvider.AppContext);
        _tellarexAppStatus = new TELLAREX.AppStatus.TellaRexAppStatusHandler();
        CmdArgsField = new GTCmdArgHandler();
        // Runs after config and status are built; it never throws, because it falls back to a
        // built-in list on error.
        InitLangs();
        // Set last, so if an earlier step throws, the next call tries the whole setup again.
        _isInit = true;
    }
}
