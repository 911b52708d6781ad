/*
 * Migrates an installation tree to a layout in which the old configuration, data and apps folders
 * sit under a parametric subfolder, and paths use separate apps, configuration and project-name
 * environment variables. DoMigrateTargetStructure moves the old folders and the settings database.
 * DoCompleteMigration then rewrites variable references in .cfg, tk .dat, .sup, .pro and .bat
 * files below root\parametric and creates per-application folder skeletons. MigrateDb applies the
 * configuration, apps and project rewrites to database columns, and DoMigrateFreeStyleProjects
 * copies project folders from the parametric tree into the application tree. Text files are
 * written back in their detected encoding, and files still holding drive-letter paths are logged
 * as warnings.
 */
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using TELLAREX.Shared.DB;
using Shared.Const;
using Shared.Extensions;

namespace TELLAREX.Worker;

/// <summary>
/// Holds no state besides the logger. Every method takes its root directory explicitly. The file
/// rewrites look only below root\parametric, so they expect that folder to exist.
/// </summary>
public static class GTNewLayoutWorker
{


    /// <summary>
    /// Names of the environment variables involved. AsSystemEnv and AsPtcEnv turn a name into the
    /// two reference forms: one used for batch files and database values, the other for the
    /// PTC-style .cfg, .pro, .sup and .dat files.
    /// </summary>
    private const string GardenorAppsDir = "GARDENOR_APPS_DIR";
    private const string GardenorConfigurationDir = "GARDENOR_CONFIGURATION_DIR";
    private const string GardenorRootDir = "GARDENOR_ROOT_DIR";
    private const string SutRootDir = "SUT_ROOT_DIR";
    private const string StoolsCfgLw = "STOOLS_CFG_LW";
    private const string GardenorCfgLw = "GARDENOR_CFG_LW";
    /// <summary>
    /// GardenorProjectDir and ApplProjectDir are the old project variables. Both are rewritten to
    /// GardenorProjectDirName.
    /// </summary>
    private const string GardenorProjectDir = "GARDENOR_PROJECT_DIR";
    private const string ApplProjectDir = "APPL_PROJECT_DIR";
    private const string GardenorProjectDirName = "GARDENOR_PROJECT_DIR_NAME";

    /// <summary>
    /// Failures that do not stop a migration step, and fixed-path warnings, are reported through
    /// this logger.
    /// </summary>
    private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(GTNewLayoutWorker).ToString());

    /// <summary>
    /// Checks if new target folder have files with critical path length
    /// </summary>
    public static bool CheckPathLengthData(string targetDir)
    {
        try
        {
            // Only directory paths below parametric\data are measured, not file names. The longest
            // string decides the result.
            var maxPathLength = Directory
                .GetDirectories(Path.Combine(targetDir, "parametric", "data"), "*", SearchOption.AllDirectories)
                .OrderByDescending(s => s.Length).First().Length;

            // A deepest folder path of 259 characters gives true, and one of 260 gives false.
            return maxPathLength <= 259;
        }
        catch
        {
            // Any failure counts as acceptable. A missing parametric\data folder, or one with no
            // subfolders (First throws on an empty sequence), returns true.
            return true;
        }
    }
    
    /// <summary>
    /// Do a full migration for files with <paramref name="rootDir"/>
    /// </summary>
    public static void DoCompleteMigration(string rootDir)
    {
        // Each rewrite step enumerates root\parametric recursively. If that folder is missing,
        // Directory.EnumerateFiles throws DirectoryNotFoundException and the remaining steps do
        // not run. .cfg files get both variable forms, .bat files only the system form, and the
        // others only the PTC form.
        DoMigrateCfgs(rootDir);
        DoMigrateProtkDats(rootDir);
        DoMigrateConfigSup(rootDir);
        DoMigrateConfigPro(rootDir);
        DoMigrateBatchFiles(rootDir);
        // Folder creation uses Directory.CreateDirectory, which keeps folders that already exist
        // together with their content.
        DoCreateNewFolder(rootDir);
    }

    /// <summary>
    /// Do automatically migration of application specific folder on files in <paramref name="rootDir"/> with type <paramref name="appType"/>
    /// </summary>
    public static void DoCreateApplicationFolders(string rootDir, string appType)
    {
        // Builds six leaf folders under root\appType. CreateDirectory also creates missing
        // parents, so a fresh root needs no earlier setup.
        var path = Path.Combine(rootDir, appType);
        Directory.CreateDirectory(Path.Combine(path, "configuration", "projects"));
        Directory.CreateDirectory(Path.Combine(path, "configuration", "standard"));
        Directory.CreateDirectory(Path.Combine(path, "configuration", "units"));
        Directory.CreateDirectory(Path.Combine(path, "configuration", "users"));
        Directory.CreateDirectory(Path.Combine(path, "data"));
        Directory.CreateDirectory(Path.Combine(path, "apps"));
    }

    public static void DoCreateNewFolder(string rootDir)
    {
        // Takes the values of the public static fields of GTApplicationFolders, including those of
        // base types through FlattenHierarchy. GetRawConstantValue throws for a field that is not
        // a literal constant, and empty values are dropped.
        var dirs = typeof(GTApplicationFolders).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
            .Select(x => x.GetRawConstantValue().ToString()).ToList().Where(x => !x.IsEmpty());


        foreach (var appDir in dirs)
        {
            DoCreateApplicationFolders(rootDir, appDir);
            // The six listed names get only the skeleton. Any other name, say foo, also gets
            // root\foo\configuration\projects\foo and root\foo\data\foo.
            if (!appDir.Equals("application")
                && !appDir.Equals("parametric")
                && !appDir.Equals("elements_direct")
                && !appDir.Equals("solid_works")
                && !appDir.Equals("inventor")
                && !appDir.Equals("auto_cad"))
            {
                var destFolder = Path.Combine(rootDir, appDir);
                Directory.CreateDirectory(Path.Combine(destFolder, "configuration",
                    "projects", appDir));
                Directory.CreateDirectory(Path.Combine(destFolder, "data", appDir));
            }
        }
    }


    /// <summary>
    /// Makes the migration of target directory to application structure
    /// </summary>
    /// <returns>false if something went wrong</returns>
    public static bool DoMigrateTargetStructure(string rootDir, List<string> couldNotDeleteDirs)
    {
        Logger.Info("Migrate target structure");
        // root\parametric is the destination for the three old top-level folders. Creating it
        // first gives the copies below a place to go.
        var oldDir = Path.Combine(rootDir, "parametric");
        Directory.CreateDirectory(oldDir);

        // Each of configuration, data and apps is moved only if it exists at root and is not yet
        // under parametric, so a rerun does not copy over an earlier result. The move is copy then
        // delete. A GTCouldNotDeleteException is logged, its path is added to couldNotDeleteDirs,
        // and migration goes on. Any other exception from the copy leaves the method.
        if (Directory.Exists(Path.Combine(rootDir, "configuration")) && !Directory.Exists(Path.Combine(oldDir, "configuration")))
        {
            try
            {
                GTFileWorker.CopyFilesWithMessage(Path.Combine(rootDir, "configuration"), Path.Combine(oldDir, "configuration"));
                GTFileWorker.DeleteDirectory(Path.Combine(rootDir, "configuration"), true);
            }
            catch (GTCouldNotDeleteException e)
            {
                Logger.Error("Error while migration: configuration dir could not be deleted");
                Logger.Error(e.Message);
                couldNotDeleteDirs.Add(e.Path);
            }
        }
        // Same copy-then-delete handling as for configuration.
        if (Directory.Exists(Path.Combine(rootDir, "data")) && !Directory.Exists(Path.Combine(oldDir, "data")))
        {
            try
            {
                GTFileWorker.CopyFilesWithMessage(Path.Combine(rootDir, "data"), Path.Combine(oldDir, "data"));
                GTFileWorker.DeleteDirectory(Path.Combine(rootDir, "data"), true);
            }
            catch (GTCouldNotDeleteException e)
            {
                Logger.Error("Error while migration: data dir could not be deleted");
                Logger.Error(e.Message);
                couldNotDeleteDirs.Add(e.Path);
            }
        }
        // Same copy-then-delete handling as for configuration.
        if (Directory.Exists(Path.Combine(rootDir, "apps")) && !Directory.Exists(Path.Combine(oldDir, "apps")))
        {
            try
            {
                GTFileWorker.CopyFilesWithMessage(Path.Combine(rootDir, "apps"), Path.Combine(oldDir, "apps"));
                GTFileWorker.DeleteDirectory(Path.Combine(rootDir, "apps"), true);
            }
            catch (GTCouldNotDeleteException e)
            {
                Logger.Error("Error while migration: apps dir could not be deleted");
                Logger.Error(e.Message);
                couldNotDeleteDirs.Add(e.Path);
            }
        }

        // root\configuration may still hold a database folder, for example when its delete failed
        // or when parametric\configuration already existed so nothing was moved. In that case the
        // rest is skipped and false is returned.
        var newConfigDir = Path.Combine(rootDir, "configuration");
        if (Directory.Exists(Path.Combine(newConfigDir, "database")))
        {
            return false;
        }

        // Image files from the units and projects _Images folders are merged into this one folder.
        Directory.CreateDirectory(Path.Combine(rootDir, "configuration", "_Images"));
        
        if (Directory.Exists(Path.Combine(oldDir, "configuration", "units", "_Images")))
        {
            var imageFiles = Directory.GetFiles(Path.Combine(oldDir, "configuration", "units", "_Images"));
            foreach (var file in imageFiles)
            {
                try
                {
                    // File.Move does not overwrite. A name already present, for example one moved
                    // from units before the projects pass, throws; the error is logged and the
                    // file stays where it was.
                    File.Move(file, Path.Combine(Path.Combine(rootDir, "configuration", "_Images", Path.GetFileName(file))));
                }
                catch (Exception e)
                {
                    Logger.Error("Error while migration in File {0}", file);
                    Logger.Error(e);
                }
            }
        }
        
        if (Directory.Exists(Path.Combine(oldDir, "configuration", "projects", "_Images")))
        {
            var imageFiles = Directory.GetFiles(Path.Combine(oldDir, "configuration", "projects", "_Images"));
            foreach (var file in imageFiles)
            {
                try
                {
                    // Same per-file handling as for units. A name already taken by a units image
                    // stays behind in projects\_Images.
                    File.Move(file, Path.Combine(Path.Combine(rootDir, "configuration", "_Images", Path.GetFileName(file))));
                }
                catch (Exception e)
                {
                    Logger.Error("Error while migration in File {0}", file);
                    Logger.Error(e);
                }
            }
        }

        if (!Directory.Exists(newConfigDir))
        {
            Directory.CreateDirectory(newConfigDir);
        }

        // The database folder is moved, not copied. Its new place, root\configuration\database, is
        // where DoMigrateFreeStyleProjects reads sut.db from.
        Directory.Move(Path.Combine(oldDir, "configuration", "database"), Path.Combine(newConfigDir, "database"));
        
        return true;
    }

    /// <summary>
    /// Renames Searchmode3 folders in <b>searchmode_pdm</b> folders and subfolders from <paramref name="oldName"/> to
    /// <paramref name="newName"/>
    /// For more details see <see cref="DoRename"/>
    /// </summary>
    public static void DoRenameSearchmodePdm(string rootDir, string oldName, string newName)
    {
        // Only the parametric configuration tree is touched, and a missing one ends the call.
        // standard holds the folder directly, while projects, units and users hold it one level
        // down per entry. For example, projects\P1\oldName becomes projects\P1\newName.
        var pdmDir = Path.Combine(rootDir, "parametric", "configuration");
        if (!Directory.Exists(pdmDir)) return;
        DoRename(Path.Combine(pdmDir, "standard"), oldName, newName);
        GetDirectoriesAndRename(Path.Combine(pdmDir, "projects"), oldName, newName);
        GetDirectoriesAndRename(Path.Combine(pdmDir, "units"), oldName, newName);
        GetDirectoriesAndRename(Path.Combine(pdmDir, "users"), oldName, newName);
    }

    
    public static void MigrateDb(string db)
    {
        // Tables and columns come from reflection. Each type in exactly the Migration.Model
        // namespace names a table, and each of its public properties names a column.
        var listOfCustomModelType = GetTypesInNamespace("Migration.Model");
        var sqlResult = new List<string>();
        foreach (var customModelType in listOfCustomModelType)
        foreach (var property in customModelType.GetProperties())
        {
            // Ten UPDATEs are queued per column. Four rewrite an old-root\configuration prefix to
            // the configuration variable, four rewrite an old-root\apps prefix to the apps
            // variable, and two replace either project variable. The trailing % in LIKE limits the
            // first eight to values starting with the prefix. For example, a type Foo with
            // properties A and B yields 20 statements.
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{GardenorRootDir.AsSystemEnv()}\\configuration', '{GardenorConfigurationDir.AsSystemEnv()}' ) WHERE {property.Name} LIKE '{GardenorRootDir.AsSystemEnv()}\\configuration%'");
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{SutRootDir.AsSystemEnv()}\\configuration', '{GardenorConfigurationDir.AsSystemEnv()}' ) WHERE {property.Name} LIKE '{SutRootDir.AsSystemEnv()}\\configuration%'");
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{StoolsCfgLw.AsSystemEnv()}\\configuration', '{GardenorConfigurationDir.AsSystemEnv()}' ) WHERE {property.Name} LIKE '{StoolsCfgLw.AsSystemEnv()}\\configuration%'");
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{GardenorCfgLw.AsSystemEnv()}\\configuration', '{GardenorConfigurationDir.AsSystemEnv()}' ) WHERE {property.Name} LIKE '{GardenorCfgLw.AsSystemEnv()}\\configuration%'");
            
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{GardenorRootDir.AsSystemEnv()}\\apps', '{GardenorAppsDir.AsSystemEnv()}' ) WHERE {property.Name} LIKE '{GardenorRootDir.AsSystemEnv()}\\apps%'");
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{SutRootDir.AsSystemEnv()}\\apps', '{GardenorAppsDir.AsSystemEnv()}' ) WHERE {property.Name} LIKE '{SutRootDir.AsSystemEnv()}\\apps%'");
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{StoolsCfgLw.AsSystemEnv()}\\apps', '{GardenorAppsDir.AsSystemEnv()}' ) WHERE {property.Name} LIKE '{StoolsCfgLw.AsSystemEnv()}\\apps%'");
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{GardenorCfgLw.AsSystemEnv()}\\apps', '{GardenorAppsDir.AsSystemEnv()}' ) WHERE {property.Name} LIKE '{GardenorCfgLw.AsSystemEnv()}\\apps%'");
            
            // The leading and trailing % let the project variable match anywhere in the value.
            // Unlike the file rewrites, no data prefix is rewritten here.
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{GardenorProjectDir.AsSystemEnv()}', '{GardenorProjectDirName.AsSystemEnv()}' ) WHERE {property.Name} LIKE '%{GardenorProjectDir.AsSystemEnv()}%'");
            sqlResult.Add(
                $"UPDATE {customModelType.Name} SET {property.Name} = replace({property.Name}, '{ApplProjectDir.AsSystemEnv()}', '{GardenorProjectDirName.AsSystemEnv()}' ) WHERE {property.Name} LIKE '%{ApplProjectDir.AsSystemEnv()}%'");
        }

        // All statements are handed to GTDbWorker.UpdateVariables as one list. Rows matching none
        // of the patterns keep their values.
        GTDbWorker.UpdateVariables(db, sqlResult);
    }

    internal static void DoMigrateFreeStyleProjects(string targetDir)
    {
        // Projects are read from sut.db at the place DoMigrateTargetStructure moves the database
        // to. Each referenced folder is copied from parametric to application, not moved, and
        // missing sources are skipped.
        var freestyles = GTDbSettingModifyer.GetFreeStyleProjects(Path.Combine(targetDir, "configuration", "database", "sut.db"));
        foreach (var project in freestyles)
        {
            if (!project.ProjectDir.IsEmpty())
            {
                if (Directory.Exists(Path.Combine(targetDir, "parametric", "configuration", "projects", project.ProjectDir)))
                {
                    CopyFolder(Path.Combine(targetDir, "parametric", "configuration", "projects", project.ProjectDir), Path.Combine(targetDir, "application", "configuration", "projects", project.ProjectDir));
                }
            }

            if (!project.DataDir.IsEmpty())
            {
                // A data dir starting with two backslashes is a UNC network path and is not
                // copied.
                if (!project.DataDir.StartsWith("\\\\"))
                {
                    if (Directory.Exists(Path.Combine(targetDir, "parametric", "data", project.DataDir)))
                    {
                        CopyFolder(Path.Combine(targetDir, "parametric", "data", project.DataDir), Path.Combine(targetDir, "application", "data", project.DataDir));
                    }
                }
            }

            if (!project.Executable.IsEmpty())
            {
                // Only executables referenced through the apps variable are followed. The segment
                // after the first backslash names the tool folder. For example,
                // apps-variable\toolA\run.exe splits into three parts, and parametric\apps\toolA
                // is copied.
                if (project.Executable.StartsWith(GardenorAppsDir.AsSystemEnv()))
                {
                    var paths = project.Executable.Split('\\');
                    if (paths.Length > 1)
                    {
                        var appTool = paths[1];
                        if (Directory.Exists(Path.Combine(targetDir, "parametric", "apps", appTool)))
                        {
                            CopyFolder(Path.Combine(targetDir, "parametric", "apps", appTool), Path.Combine(targetDir, "application", "apps", appTool));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Recreates the directory tree first so every file has a target folder, then copies all files,
    /// overwriting existing ones. The "*.*" pattern matches every file. Each target path replaces
    /// sourcePath within the full path, so src\a\b.txt becomes dst\a\b.txt.
    /// </summary>
    private static void CopyFolder(string sourcePath, string targetPath)
    {
        Directory.CreateDirectory(targetPath);

        foreach (var dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
        {
            Directory.CreateDirectory(dirPath.Replace(sourcePath, targetPath));
        }

        foreach (var newPath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories))
        {
            File.Copy(newPath, newPath.Replace(sourcePath, targetPath), true);
        }
    }

    private static void DoMigrateBatchFiles(string rootDir)
    {
        // GetNewFolder turns root into root\parametric. The collection expression builds a fresh
        // list each call, which matters because GetNewFolder inserts into the list it receives.
        var newFolder = GetNewFolder([rootDir]);
        foreach (var file in Directory.EnumerateFiles(newFolder, "*.bat", SearchOption.AllDirectories))
        {
            // The encoding is detected before reading and reused for writing, so the BOM and byte
            // form of the file are kept.
            var currentEncoding = GetEncoding(file);


            var content = File.ReadAllText(file, currentEncoding);

            content = DoMigrateSystemEnvVariables(content, out var hasChanges);

            // A file is written back only when text changed. The fixed-path check runs on the
            // rewritten text either way.
            if (hasChanges)
            {
                File.WriteAllText(file, content, currentEncoding);
            }

            if (FindFixedPath(content))
            {
                Logger.Warn("File {0} contains fixed pathes. Check if they are needed to migrate", file);
            }
        }
    }
    
    private static void DoMigrateCfgs(string rootDir)
    {
        var newFolder = GetNewFolder([rootDir]);
        foreach (var file in Directory.EnumerateFiles(newFolder, "*.cfg", SearchOption.AllDirectories))
        {
            var currentEncoding = GetEncoding(file);


            var content = File.ReadAllText(file, currentEncoding);

            // PTC-form references are rewritten first, then system-form ones. The file is written
            // if either pass changed it.
            content = DoMigrateCreoVariables(content, out var hasChanges);
            content = DoMigrateSystemEnvVariables(content, out var hasChanges2);

            if (hasChanges || hasChanges2)
            {
                File.WriteAllText(file, content, currentEncoding);
            }

            if (FindFixedPath(content))
            {
                Logger.Warn("File {0} contains fixed paths. Check if they are needed to migrate", file);
            }
        }
    }

    private static void DoMigrateConfigPro(string rootDir)
    {
        var newFolder = GetNewFolder([rootDir]);
        foreach (var file in Directory.EnumerateFiles(newFolder, "*.pro", SearchOption.AllDirectories))
        {
            var currentEncoding = GetEncoding(file);


            var content = File.ReadAllText(file, currentEncoding);

            // .pro files get only the PTC-form rewrite.
            content = DoMigrateCreoVariables(content, out var hasChanges);

            if (hasChanges)
            {
                File.WriteAllText(file, content, currentEncoding);
            }

            if (FindFixedPath(content))
            {
                Logger.Warn("File {0} contains fixed paths. Check if they are needed to migrate", file);
            }
        }
    }
    
    private static void DoMigrateConfigSup(string rootDir)
    {
        var newFolder = GetNewFolder([rootDir]);
        foreach (var file in Directory.EnumerateFiles(newFolder, "*.sup", SearchOption.AllDirectories))
        {
            var currentEncoding = GetEncoding(file);


            var content = File.ReadAllText(file, currentEncoding);

            // .sup files get only the PTC-form rewrite.
            content = DoMigrateCreoVariables(content, out var hasChanges);

            if (hasChanges)
            {
                File.WriteAllText(file, content, currentEncoding);
            }

            if (FindFixedPath(content))
            {
                Logger.Warn("File {0} contains fixed paths. Check if they are needed to migrate", file);
            }
        }
    }

    /// <summary>
    /// Order matters. Root-plus-folder prefixes are replaced before the bare project-dir variables.
    /// Every data prefix is rewritten to GARDENOR_ROOT_DIR\parametric\data, so data keeps its old
    /// location below parametric.
    /// </summary>
    private static string DoMigrateCreoVariables(string text, out bool hasChanges)
    {
        // Each step is a case-insensitive literal replacement, because Regex.Escape neutralizes
        // pattern characters in the variable reference. All four old roots followed by \apps
        // collapse to the apps variable.
        var newText = Regex.Replace(text, Regex.Escape(GardenorRootDir.AsPtcEnv() + @"\apps"), GardenorAppsDir.AsPtcEnv(),
            RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(SutRootDir.AsPtcEnv() + @"\apps"), GardenorAppsDir.AsPtcEnv(),
            RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(StoolsCfgLw.AsPtcEnv() + @"\apps"), GardenorAppsDir.AsPtcEnv(),
            RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(GardenorCfgLw.AsPtcEnv() + @"\apps"), GardenorAppsDir.AsPtcEnv(),
            RegexOptions.IgnoreCase);

        // All four old roots followed by \configuration collapse to the configuration variable.
        newText = Regex.Replace(newText, Regex.Escape(GardenorRootDir.AsPtcEnv() + @"\configuration"),
            GardenorConfigurationDir.AsPtcEnv(), RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(SutRootDir.AsPtcEnv() + @"\configuration"),
            GardenorConfigurationDir.AsPtcEnv(), RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(StoolsCfgLw.AsPtcEnv() + @"\configuration"),
            GardenorConfigurationDir.AsPtcEnv(), RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(GardenorCfgLw.AsPtcEnv() + @"\configuration"),
            GardenorConfigurationDir.AsPtcEnv(), RegexOptions.IgnoreCase);

        // The result contains the root variable followed by \parametric rather than \data, so a
        // second pass does not rewrite it again.
        newText = Regex.Replace(newText, Regex.Escape(GardenorRootDir.AsPtcEnv() + @"\data"),
            GardenorRootDir.AsPtcEnv() + @"\parametric\data", RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(SutRootDir.AsPtcEnv() + @"\data"),
            GardenorRootDir.AsPtcEnv() + @"\parametric\data", RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(StoolsCfgLw.AsPtcEnv() + @"\data"),
            GardenorRootDir.AsPtcEnv() + @"\parametric\data", RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(GardenorCfgLw.AsPtcEnv() + @"\data"),
            GardenorRootDir.AsPtcEnv() + @"\parametric\data", RegexOptions.IgnoreCase);

        // Both old project variables end as the project-name variable.
        newText = Regex.Replace(newText, Regex.Escape(GardenorProjectDir.AsPtcEnv() ?? ""), GardenorProjectDirName.AsPtcEnv(),
            RegexOptions.IgnoreCase);
        newText = Regex.Replace(newText, Regex.Escape(ApplProjectDir.AsPtcEnv() ?? ""), GardenorProjectDirName.AsPtcEnv(),
            RegexOptions.IgnoreCase);

        // Compares the whole strings ordinally, giving true when the result differs from the
        // input.
        hasChanges = !string.Equals(text, newText);;
        return newText;
    }

    private static void DoMigrateProtkDats(string rootDir)
    {
        var newFolder = GetNewFolder([rootDir]);
        // The pattern matches .dat files whose name contains tk anywhere, for example protk.dat.
        foreach (var file in Directory.EnumerateFiles(newFolder, "*tk*.dat", SearchOption.AllDirectories))
        {
            var currentEncoding = GetEncoding(file);


            var content = File.ReadAllText(file, currentEncoding);

            content = DoMigrateCreoVariables(content, out var hasChanges);

            if (hasChanges)
            {
                File.WriteAllText(file, content, currentEncoding);
            }

            if (FindFixedPath(content))
            {
                Logger.Warn("File {0} contains fixed paths. Check if they are needed to migrate", file);
            }
        }
    }

    private static string DoMigrateSystemEnvVariables(string text, out bool hasChanges)
    {
    // Same sequence as DoMigrateCreoVariables, but for references in the system form. Since .cfg
    // files pass through both, either syntax is migrated there.
    var newText = Regex.Replace(text, Regex.Escape(GardenorRootDir.AsSystemEnv() + @"\apps"), GardenorAppsDir.AsSystemEnv(),
        RegexOptions
            .IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(SutRootDir.AsSystemEnv() + @"\apps"), GardenorAppsDir.AsSystemEnv(),
        RegexOptions.IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(StoolsCfgLw.AsSystemEnv() + @"\apps"), GardenorAppsDir.AsSystemEnv(),
        RegexOptions.IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(GardenorCfgLw.AsSystemEnv() + @"\apps"), GardenorAppsDir.AsSystemEnv(),
        RegexOptions.IgnoreCase);

    newText = Regex.Replace(newText, Regex.Escape(GardenorRootDir.AsSystemEnv() + @"\configuration"),
        GardenorConfigurationDir.AsSystemEnv(), RegexOptions.IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(SutRootDir.AsSystemEnv() + @"\configuration"),
        GardenorConfigurationDir.AsSystemEnv(), RegexOptions.IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(StoolsCfgLw.AsSystemEnv() + @"\configuration"),
        GardenorConfigurationDir.AsSystemEnv(), RegexOptions.IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(GardenorCfgLw.AsSystemEnv() + @"\configuration"),
        GardenorConfigurationDir.AsSystemEnv(), RegexOptions.IgnoreCase);

    // As in the PTC pass, data references point at root\parametric\data rather than at a new
    // variable.
    newText = Regex.Replace(newText, Regex.Escape(GardenorRootDir.AsSystemEnv() + @"\data"),
        GardenorRootDir.AsSystemEnv() + @"\parametric\data", RegexOptions.IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(SutRootDir.AsSystemEnv() + @"\data"),
        GardenorRootDir.AsSystemEnv() + @"\parametric\data", RegexOptions.IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(StoolsCfgLw.AsSystemEnv() + @"\data"),
        GardenorRootDir.AsSystemEnv() + @"\parametric\data", RegexOptions.IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(GardenorCfgLw.AsSystemEnv() + @"\data"),
        GardenorRootDir.AsSystemEnv() + @"\parametric\data", RegexOptions.IgnoreCase);

    newText = Regex.Replace(newText, Regex.Escape(GardenorProjectDir.AsSystemEnv() ?? ""), GardenorProjectDirName.AsSystemEnv(),
        RegexOptions.IgnoreCase);
    newText = Regex.Replace(newText, Regex.Escape(ApplProjectDir.AsSystemEnv() ?? ""), GardenorProjectDirName.AsSystemEnv(),
        RegexOptions.IgnoreCase);

    hasChanges = !string.Equals(text, newText);;
    return newText;
}

    private static void DoRename(string directory, string oldName, string newName)
    {
        // The call ends if oldName is missing. Copying before deleting means a throwing copy
        // leaves the old folder in place.
        var searchmodePdmDir = Path.Combine(directory, oldName);
        if (!Directory.Exists(searchmodePdmDir)) return;

        var searchmode3Dir = Path.Combine(directory, newName);
        // An existing newName folder is kept and receives the copied content.
        Directory.CreateDirectory(searchmode3Dir);
        GTFileWorker.CopyFilesWithMessage(searchmodePdmDir, searchmode3Dir);
        Directory.Delete(searchmodePdmDir, true);
    }

    private static bool FindFixedPath(string text)
    {
        // Matches a drive letter, colon and backslash, then characters outside the listed set,
        // ending at a word boundary. For example, set T=C:\tools\bin matches, while a bare C:\
        // does not, since no word character follows it.
        var regDrivePath = new Regex(@"[a-zA-Z]:\\([^\/\:\*\?<>|\]\+\[\t\r\n\""]*)\b");

        return regDrivePath.IsMatch(text);
    }

    /// <summary>
    /// renames folders and sub folders from <paramref name="oldName"/> to
    /// <paramref name="newName"/>
    /// For more details see <see cref="DoRename"/>
    /// </summary>
    private static void GetDirectoriesAndRename(string dir, string oldName, string newName)
    {
        // A missing dir is skipped. Only its direct subfolders are visited, and each is checked
        // for oldName one level down.
        if (!Directory.Exists(dir)) return;
        foreach (var directory in Directory.GetDirectories(dir))
            DoRename(directory, oldName, newName);
    }
    
    /// <summary>
    /// Detects the encoding from the BOM. Files without a BOM, or shorter than four bytes, fall
    /// back to UTF-8 without a BOM, because unread bytes stay zero. Such a file that is not valid
    /// UTF-8 is read as Latin1, which keeps every byte as it was.
    /// </summary>
    private static Encoding GetEncoding(string filename)
    {
        // Read the BOM
        var bom = new byte[4];
        using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
        {
            file.Read(bom, 0, 4);
        }

        // Analyze the BOM
        if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return new UTF8Encoding(true);
        // UTF-32LE is tested before UTF-16LE because its BOM FF FE 00 00 begins with the UTF-16LE
        // BOM FF FE.
        if (bom[0] == 0xff && bom[1] == 0xfe && bom[2] == 0 && bom[3] == 0) return Encoding.UTF32; //UTF-32LE
        if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
        if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
        if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return new UTF32Encoding(true, true); //UTF-32BE
        try
        {
            // A strict decoder over the whole file throws on the first invalid sequence, for
            // example a lone 0xE4 byte, and Latin1 is then chosen. The file is read once here and
            // again by the caller.
            new UTF8Encoding(false, true).GetString(File.ReadAllBytes(filename));
        }
        catch (DecoderFallbackException)
        {
            return Encoding.Latin1;
        }
        return new UTF8Encoding(false);
    }

    private static string GetNewFolder(List<string> folder)
    {
        // Index 1 places parametric right after the root, so [root] becomes root\parametric. The
        // list passed in is changed.
        folder.Insert(1, "parametric");
        return Path.Combine([.. folder]);
    }

    private static IEnumerable<Type> GetTypesInNamespace(string nameSpace)
    {
        // The ordinal exact comparison excludes sub-namespaces such as Migration.Model.X and types
        // without a namespace. ToArray builds the list once, so callers enumerate a fixed set.
        return Assembly.GetExecutingAssembly().GetTypes().Where(t => String.Equals(t.Namespace, nameSpace, StringComparison.Ordinal)).ToArray();
    }

}
