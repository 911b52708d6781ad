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
    /// <summary>
    /// Already built here so CmdArgs is never null before Init; Init then replaces it with a new
    /// instance.
    /// </summary>
    protected static GTCmdArgHandler CmdArgsField = new GTCmdArgHandler();
    private static TELLAREX.AppStatus.TellaRexAppStatusHandler _tellarexAppStatus;

    private static bool _isInit;
    public static GTCmdArgHandler CmdArgs
    {
        get { return CmdArgsField; }
    }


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
