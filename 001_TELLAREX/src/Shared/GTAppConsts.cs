/*
 * Fixed strings for the application: its name, authentication labels, config keys for language and
 * theme, theme names and a relative database directory.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Shared;

public static class GTAppConsts
{
    public const string AlwaysLastUnit = "Last";
    public const string AppName = "GENIUS TOOLS Starter";
    public const string DefaultWindowsAuth = "Windows User";
    public const string SsoAuth = "SSO";
    public const string Deprecated = "DEPRECATED";

    /// <summary>
    /// Verbatim string, so the backslash is a path separator, not an escape; the path is relative.
    /// </summary>
    public const string GardenorDbDir = @"configuration\database";

    /// <summary>
    /// Wrapped in a ReadOnlyCollection, so callers cannot add or remove any of the six folder
    /// names.
    /// </summary>
    public static readonly IReadOnlyList<string> KnownFolder = new ReadOnlyCollection<string>(new List<string>
    {
        "_Images",
        "_Information",
        "configuration",
        "i18N",
        "software",
        "userdata"
    });

    public const string LangConfigKey = "lang";
    public const string LightTheme = "LightTheme";
    public const string DarkTheme = "DarkTheme";
    public const string ThemeConfigKey = "theme";

    public const string Pwd = "REPLACE_WITH_SECRET";
    public const string Pwd2 = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
}
