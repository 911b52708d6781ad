/*
 * Static state shared across the application: command-line handler, base URI, hotline flag, log
 * file name, theme switcher and selectable languages, which InitLangs fills.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Markup;
using Shared.Util;
using NLog;
using GARDENOR.Context;
using Shared.Themes;

namespace Shared;

public abstract class GTAbstractGlobals
{
    protected static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(GTAbstractGlobals).ToString());

    /// <summary>
    /// Not readonly, so derived classes such as GTGlobals can replace it; CmdArgs returns whichever
    /// handler is current.
    /// </summary>
    protected static GTCmdArgHandler CmdArgsField = new GTCmdArgHandler();

    public static GTCmdArgHandler CmdArgs
    {
        get { return CmdArgsField; }
    }

    public static Uri BaseUri
    {
        get;
        set;
    }

    public static bool IsHotlineMode
    {
        get;
        set;
    }

    public static string LogfileName
    {
        get;
        set;
    }

    public static ObservableCollection<GTLangItem> SelectableLangs
    {
        get;
        set;
    }

    public static GTThemeSwitcher ThemeManager
    {
        get;
        set;
    }

    /// <summary>
    /// Builds SelectableLangs from lang.xaml, one item per dictionary key with the entry's text as
    /// display name. If the file loads but is not a ResourceDictionary, it returns and leaves
    /// SelectableLangs unchanged; if anything throws, even midway through the loop, the error is
    /// logged and a German and English list replaces it.
    /// </summary>
    protected static void InitLangs()
    {
        try
        {
            using var stream = File.Open(GTFileUtil.PathCombine(GTAppUtil.GetLocalizationDir(), "lang.xaml"), FileMode.Open, FileAccess.Read, FileShare.Read);
            var resourceDict = XamlReader.Load(stream) as ResourceDictionary;
            if (resourceDict == null)
            {
                return;
            }

            SelectableLangs = new ObservableCollection<GTLangItem>();
            foreach (var key in resourceDict.Keys)
            {
                SelectableLangs.Add(new GTLangItem(resourceDict[key]?.ToString(), key.ToString()));
            }
        }
        catch (Exception e)
        {
            Logger.Error(e);
            SelectableLangs = new ObservableCollection<GTLangItem>
            {
                new GTLangItem("Deutsch", "de"),
                new GTLangItem("English", "en")
            };
        }
    }
}
