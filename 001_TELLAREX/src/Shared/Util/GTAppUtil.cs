using System.IO;
using Shared.i18n;

namespace Shared.Util;

/// <summary>
/// Folders of the running stage. The executable lives in &lt;stage&gt;\software, the stages lie
/// side by side in the cad depot, and the install depot is a sibling of the cad depot.
/// </summary>
public static class GTAppUtil
{
    /// <summary>
    /// Stage name in the sync server's tree, e.g. "prod".
    /// </summary>
    public static string GetAppSystem()
    {
        return Path.GetFileName(GetRootDir());
    }

    public static string GetAppSystemCapitalized()
    {
        var appSystem = GetAppSystem();
        return appSystem.Length == 0 ? appSystem : char.ToUpper(appSystem[0]) + appSystem.Substring(1);
    }

    /// <summary>
    /// The config editor (gtce) in the stage's apps folder, beside gtfc.
    /// </summary>
    public static string GetConfigEditor()
    {
        return Path.Combine(GetRootDir(), "apps", "gtce", "gtce.exe");
    }

    public static string GetDatabaseFile(string name, string rootDir, bool create)
    {
        return Path.Combine(GetDatabaseFolder(rootDir, create), name);
    }

    public static string GetDatabaseFolder(string rootDir, bool create)
    {
        var folder = Path.Combine(rootDir, GTAppConsts.GardenorDbDir);
        if (create)
        {
            Directory.CreateDirectory(folder);
        }

        return folder;
    }

    public static string GetExecutable(string rootDir)
    {
        return Path.Combine(rootDir, "software", "GARDENOR.exe");
    }

    public static string GetHelpFile(string name)
    {
        return GetHelpFile(GetRootDir(), name);
    }

    /// <summary>
    /// Null when the install depot folder does not exist.
    /// </summary>
    public static string GetInstallDepot()
    {
        var installDepot = Path.Combine(GTPathUtil.GetParentDirectory(GTPathUtil.GetParentDirectory(GetRootDir())) ?? string.Empty, "installdepot");
        return Directory.Exists(installDepot) ? installDepot : null;
    }

    public static string GetLocalizationDir()
    {
        return Path.Combine(GetRootDir(), "i18N");
    }

    public static string GetProjectsFolder(string application)
    {
        return Path.Combine(GetRootDir(), application, "configuration", "projects");
    }

    /// <summary>
    /// The stage folder: the parent of the executable's "software" folder.
    /// </summary>
    public static string GetRootDir()
    {
        return GTPathUtil.GetParentDirectory(AppContext.BaseDirectory);
    }

    public static string GetTellarexConfigFolder()
    {
        return GetUserHome();
    }

    /// <summary>
    /// Help shipped beside the executable.
    /// </summary>
    public static string GetTellarexHelpFile(string name)
    {
        return GetHelpFile(AppContext.BaseDirectory, name);
    }

    /// <summary>
    /// The user's folder in the stage, as the system environments name it:
    /// %GARDENOR_ROOT_DIR%\userdata\%username%.
    /// </summary>
    public static string GetUserHome()
    {
        return Path.Combine(GetRootDir(), "userdata", Environment.UserName);
    }

    /// <summary>
    /// help\&lt;language&gt;\name, falling back to English when the page is missing in the current
    /// language.
    /// </summary>
    private static string GetHelpFile(string dir, string name)
    {
        var file = Path.Combine(dir, "help", GTLangUtil.CurrentLang ?? "en", name);
        return File.Exists(file) ? file : Path.Combine(dir, "help", "en", name);
    }
}
