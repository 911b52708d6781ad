/*
 * Swaps the application's theme dictionary and records the chosen theme name in the config. Light
 * and dark dictionaries are given as URIs at construction; SetDefaultTheme applies the one
 * matching the stored name. Switch remembers the dictionary it added, so the next switch removes
 * exactly that one.
 */
using System.Windows;

namespace Shared.Themes;

/// <summary>
/// Swaps the application's theme dictionary (light or dark) and stores the choice in the config.
/// </summary>
public class GTThemeSwitcher
{
    private readonly string _darkThemeXml;
    private readonly string _lightThemeXml;
    /// <summary>
    /// Null before the first switch, so nothing is removed then; dictionaries this instance did not
    /// add are never removed.
    /// </summary>
    private ResourceDictionary _current;

    public GTThemeSwitcher(string lightThemeXml, string darkThemeXml)
    {
        _lightThemeXml = lightThemeXml;
        _darkThemeXml = darkThemeXml;
    }

    public void DarkTheme()
    {
        Switch(_darkThemeXml, GTAppConsts.DarkTheme);
    }

    public string GetCurrentTheme()
    {
        return GTGlobals.Config?.Get(GTAppConsts.ThemeConfigKey) ?? GTAppConsts.LightTheme;
    }

    public void LightTheme()
    {
        Switch(_lightThemeXml, GTAppConsts.LightTheme);
    }

    public void SetDefaultTheme()
    {
        // Any stored value other than the dark name, unknown ones included, gives the light theme.
        if (GetCurrentTheme() == GTAppConsts.DarkTheme)
        {
            DarkTheme();
        }
        else
        {
            LightTheme();
        }
    }

    private void Switch(string themeXml, string theme)
    {
        var dictionary = new ResourceDictionary { Source = new Uri(themeXml, UriKind.RelativeOrAbsolute) };
        var merged = Application.Current.Resources.MergedDictionaries;
        if (_current != null)
        {
            merged.Remove(_current);
        }

        // Added last, so its keys win over earlier merged dictionaries that share them.
        merged.Add(dictionary);
        _current = dictionary;
        // SetDefaultTheme thus writes back the value it has just read.
        GTGlobals.Config?.Set(GTAppConsts.ThemeConfigKey, theme);
    }
}
