using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Shared.Util;

namespace Shared.i18n;

/// <summary>
/// Translations from the language dictionaries in the localization folder, one file per language
/// named "&lt;name&gt;.&lt;language&gt;.xaml" (a ResourceDictionary of strings keyed by x:Key). The
/// files are read as XML, so looking up a text needs no WPF.
/// </summary>
public static class GTLangUtil
{
    private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

    private static Dictionary<string, string> _translations = new();

    public static string CurrentLang { get; private set; }

    /// <summary>
    /// The stored language, or the UI culture when none is stored.
    /// </summary>
    public static string GetCurrentCultureName()
    {
        return GTGlobals.Config?.Get(GTAppConsts.LangConfigKey) ?? CultureInfo.CurrentUICulture.Name;
    }

    /// <summary>
    /// A key without translation gives the key itself; args fill the text's {0}, {1}, ...
    /// </summary>
    public static string GetTranslation(string key, params object[] args)
    {
        if (!_translations.TryGetValue(key, out var text))
        {
            return key;
        }

        return args == null || args.Length == 0 ? text : string.Format(text, args);
    }

    public static void SetDefaultLanguage()
    {
        SwitchLanguage(GetCurrentCultureName());
    }

    /// <summary>
    /// Loads the dictionary of lang ("de-DE" falls back to "de", then to the "default" file) and
    /// stores lang in the config.
    /// </summary>
    public static void SwitchLanguage(string lang)
    {
        var file = new[] { lang, lang?.Split('-')[0], "default" }
            .Select(FindLanguageFile)
            .FirstOrDefault(x => x != null);

        var translations = new Dictionary<string, string>();
        if (file != null)
        {
            foreach (var element in XDocument.Load(file).Root?.Elements() ?? Enumerable.Empty<XElement>())
            {
                var key = (string)element.Attribute(XName.Get("Key", XamlNamespace));
                if (key != null)
                {
                    translations[key] = element.Value;
                }
            }
        }

        _translations = translations;
        CurrentLang = lang;
        GTGlobals.Config?.Set(GTAppConsts.LangConfigKey, lang);
    }

    private static string FindLanguageFile(string lang)
    {
        var dir = GTAppUtil.GetLocalizationDir();
        if (string.IsNullOrEmpty(lang) || !Directory.Exists(dir))
        {
            return null;
        }

        return Directory.GetFiles(dir, "*." + lang + ".xaml").FirstOrDefault();
    }
}
