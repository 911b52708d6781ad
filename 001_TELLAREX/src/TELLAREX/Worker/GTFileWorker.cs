/*
 * Prepares and upgrades a stage folder tree on disk. It creates the standard folder layout, copies
 * software, tools, help, project and data folders from a source root into a target root, rewrites
 * gt_main.cfg and a start script, and moves or renames configuration files into a newer layout.
 * Most copy helpers map a source file to its target by replacing the source root text in the full
 * path with the target root, so both roots must be given in the same form. Progress is reported by
 * posting progress-dialog messages through GTDispatcherHelper and GTMessenger. Backup, Restore and
 * DeleteBackup share one rule: a folder's backup is the same path with "_old" appended, and
 * DeployGtfc and UpdateGtUi depend on it.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using GARDENOR.Shared.Messages;
using TELLAREX.ViewModel.Controls.Impl;
using Shared.Const;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.Util;
using ILogger = NLog.ILogger;
using LogManager = NLog.LogManager;

namespace TELLAREX.Worker;

/// <summary>
/// Holds no state besides the logger and constants, so every method works only on the paths passed
/// in and on what is already on disk.
/// </summary>
public static class GTFileWorker
{
	/// <summary>
	/// Shared logger; copy, delete and move failures that are swallowed elsewhere are reported here
	/// as warnings or errors.
	/// </summary>
	private static readonly ILogger Logger = LogManager.GetLogger(typeof(GTFileWorker).ToString());

	/// <summary>
	/// Used as a folder name under both standard and projects, so it must match the folder names
	/// already on disk.
	/// </summary>
	private const string Searchmode = "PDM";
	private const string GtMainCfg = "gt_main.cfg";

	/// <summary>
	/// Matched as plain text anywhere in a full file path, so the help-copy methods split help
	/// files by whether the text appears in any folder or file name.
	/// </summary>
	private const string GTfC = "GENIUS TOOLS for Creo";

	/// <summary>
	/// Matched as plain text against full help file paths by CopyToolsHelpFiles.
	/// </summary>
	private const string Gtce = "GENIUS TOOLS Config Editor";

	/// <summary>
	/// Reads the gt_main.cfg under targetDir\apps\gtfc\conf. Note that this is a different folder
	/// from the parametric\apps\gtfc returned by GetGtfcDir. It ensures that an active gt_licpath
	/// line exists. A missing file is a silent no-op.
	/// </summary>
	public static void AddGtLicServerToGtfcMainCfg(string targetDir)
	{
		var gtEnvironmentPath = Path.Combine(targetDir, "apps", "gtfc", "conf", GtMainCfg);

		if (!File.Exists(gtEnvironmentPath))
		{
			return;
		}

		var lines = File.ReadAllLines(gtEnvironmentPath);
		var listLines = lines.ToList();
		// An active entry counts only when the trimmed line starts exactly with gt_licpath=, so
		// "gt_licpath =" with a space is not recognised here.
		var exists = Array.Exists(lines, line => line.Trim().StartsWith("gt_licpath="));

		if (!exists)
		{
			// Looks for the commented-out entry with every space removed, so "; gt_licpath = x"
			// matches as ";gt_licpath=x". When nothing matches, index is -1.
			var index = Array.FindIndex(lines, x => x?.Replace(" ", "").Contains(";gt_licpath=") == true);
			// The three outcomes, traced: the commented line at 3 in a 10-line file gives an
			// insert at 4; no commented line gives -1 + 1 = 0, so the entry goes first; a
			// commented last line, or an empty file, gives addIndex == Count, so the entry is
			// appended.
			var addIndex = index + 1;

			if (addIndex < listLines.Count)
			{
				listLines.Insert(index + 1, "gt_licpath=%GT_LIC_SERVER%");
			}
			else
			{
				listLines.Add("gt_licpath=%GT_LIC_SERVER%");
			}
		}

		// Runs on every call, so the file is rewritten even when the entry already existed.
		File.WriteAllLines(gtEnvironmentPath, listLines);
	}

	/// <summary>
	/// Moves dir to dir_old after first removing any earlier backup, because Directory.Move fails
	/// when the destination already exists. When dir is missing, only the old backup is removed.
	/// </summary>
	public static void Backup(string dir)
	{
		DeleteBackup(dir);

		if (Directory.Exists(dir))
		{
			Directory.Move(dir, dir + "_old");
		}
	}

	/// <summary>
	/// Rewrites the gt_conf_unit line of targetDir\apps\gtfc\conf\gt_main.cfg. Nothing is added
	/// when there is no such line, and a missing file is a silent no-op.
	/// </summary>
	public static void ChangePathInGtfcMainCfg(string targetDir)
	{
		var gtEnvironmentPath = Path.Combine(targetDir, "apps", "gtfc", "conf", GtMainCfg);

		if (!File.Exists(gtEnvironmentPath))
		{
			return;
		}

		var lines = File.ReadAllLines(gtEnvironmentPath);
		var listLines = lines.ToList();
		// One lookup trims the line, so the line found is the line rewritten.
		var index = Array.FindIndex(lines, line => line.Trim().StartsWith("gt_conf_unit="));

		if (index >= 0)
		{
			// The whole line is replaced, including any indentation or trailing comment, and only
			// the first matching line is changed.
			listLines[index] = "gt_conf_unit=%GARDENOR_CONFIGURATION_DIR%\\standard";
		}

		File.WriteAllLines(gtEnvironmentPath, listLines);
	}

	/// <summary>
	/// Empties the gtfc folder under parametric\apps and the apps\gtda folder. includeParent is
	/// left false, so both folders themselves remain. Failures on single entries are only logged.
	/// </summary>
	public static void CleanGtfc(string targetDir)
	{
		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, "Cleanup old " + GTfC));
		});
		DeleteFolderRecursive(GetGtfcDir(targetDir));
		DeleteFolderRecursive(Path.Combine(targetDir, "apps", "gtda"));
	}

	/// <summary>
	/// Same emptying for the software folder, but any exception, including one from the progress
	/// message, is swallowed, so the caller never learns of a failure.
	/// </summary>
	public static void CleanSoftware(string targetDir)
	{
		try
		{
			GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, "Cleanup old software"));
			});
			DeleteFolderRecursive(GetSoftwareDir(targetDir));
		}
		catch
		{
			//ignore
		}
	}

	/// <summary>
	/// Passes includeParent true, so each listed folder is removed along with its content. Missing
	/// folders are skipped.
	/// </summary>
	public static void CleanStools(string targetDir)
	{
		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, "Cleanup old files"));
		});
		DeleteFolderRecursive(Path.Combine(targetDir, "configuration", "tbx"), true);
		DeleteFolderRecursive(Path.Combine(targetDir, "configuration", "tbx_int_de"), true);
		DeleteFolderRecursive(Path.Combine(targetDir, "licenses"), true);
		DeleteFolderRecursive(Path.Combine(targetDir, "Install_Information"), true);
		DeleteFolderRecursive(Path.Combine(targetDir, "webapps"), true);
	}

	/// <summary>
	/// Removes the tools folder and its contents. This is typically followed by DeployNewTools,
	/// which refills it.
	/// </summary>
	public static void CleanToolsDir(string targetDir)
	{
		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, "Cleanup old tools"));
		});
		DeleteFolderRecursive(GetToolsDir(targetDir), true);
	}

	/// <summary>
	/// Copies only the top-level files of sourceRootDir whose names pass the StartsNotWith check
	/// against excludePattern. Subfolders are not copied, and targetDir must already exist: a
	/// missing target folder makes each copy fail, which is logged but not thrown.
	/// </summary>
	public static void CopyFilesFromFolder(string targetDir, string sourceRootDir, string excludePattern)
	{
		var sourceFiles = Directory.GetFiles(sourceRootDir, "*.*", SearchOption.TopDirectoryOnly)
			.Where(x => Path.GetFileName(x).StartsNotWith(excludePattern))
			.ToArray();

		// Only an UnauthorizedAccessException comes back from the parallel copy. It is thrown here
		// after the copy loop has stopped, so some files may already be copied.
		var ex = CopyFilesWithMessage(targetDir, sourceRootDir, sourceFiles);

		if (ex != null)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Unlike most methods here, the source comes first. The folder tree is created before copying
	/// because the parallel copy does not create directories.
	/// </summary>
	public static void CopyFilesWithMessage(string sourceDir, string targetDir)
	{
		CreateDirectoryRecursive(targetDir, sourceDir);


		CopyFilesRecursiveWithMessage(targetDir, sourceDir, out var ex);

		if (ex != null)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Opens the progress dialog, then copies the whole tree. Any copy exception propagates,
	/// leaving a partly copied target.
	/// </summary>
	public static void CopyFreeWareTool(string toolSourceDir, string toolTargetDir)
	{
		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade,
				GTLangUtil.GetTranslation("Tellarex_Deploy_Software"),
				GTLangUtil.GetTranslation("Tellarex_Deploy_Tools")));
		});
		CopyFilesRecursive(toolTargetDir, toolSourceDir);
	}

	/// <summary>
	/// Copies exactly the listed files. Each must lie under sourceRootDir, and its target folder
	/// must already exist.
	/// </summary>
	public static void CopyGivenFiles(string targetDir, string sourceRootDir, List<string> givenFiles)
	{
		CopyGivenFilesWithMessage(targetDir, sourceRootDir, givenFiles, out var ex);

		if (ex != null)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Replaces the GENIUS TOOLS for Creo help files. It first deletes every file under
	/// targetDir\help whose path contains that text, then copies the matching files from
	/// sourceRootDir\help. Every failure, including a missing help folder, is ignored.
	/// </summary>
	public static void CopyGtfcHelpFiles(string targetDir, string sourceRootDir)
	{
		// Only assigned and never read afterwards.
		string? tempDir;
		var pathDir = Path.Combine(targetDir, "help");
		try
		{
			tempDir = pathDir;
			// The filter checks the full path, so all files inside a folder named after the
			// product are included, not just files with that name.
			var items = Directory.GetFiles(tempDir, "*.*", SearchOption.AllDirectories).Where(x => x.Contains(GTfC))
				.ToList();
			items.ForEach(x =>
			{
				try
				{
					File.Delete(x);
				}
				catch
				{
				}
			});
		}
		catch
		{
		}

		var sourcePathDir = Path.Combine(sourceRootDir, "help");
		try
		{
			tempDir = sourcePathDir;
			var items = Directory.GetFiles(tempDir, "*.*", SearchOption.AllDirectories).Where(x => x.Contains(GTfC))
				.ToList();
			items.ForEach(x =>
			{
				try
				{
					// Replace swaps every occurrence of sourceRootDir in the path. For example,
					// with source D:\src, the file D:\src\help\x.pdf goes to targetDir\help\x.pdf,
					// the same folder the delete step cleaned.
					var newFileName = x.Replace(sourceRootDir, targetDir);
					Directory.CreateDirectory(Path.GetDirectoryName(newFileName) ??
					                          throw new ArgumentNullException(newFileName));
					// Overwrites existing files. A failing file is skipped and the rest continue.
					File.Copy(x, newFileName, true);
				}
				catch
				{
				}
			});
		}
		catch
		{
		}
	}

	/// <summary>
	/// The mirror of CopyGtfcHelpFiles: it deletes and copies every help file whose path does not
	/// contain the GENIUS TOOLS for Creo text, so the two methods together cover the whole help
	/// folder without touching each other's files.
	/// </summary>
	public static void CopyGardenorHelpFiles(string targetDir, string sourceRootDir)
	{
		string? tempDir;

		var pathDir = Path.Combine(targetDir, "help");
		try
		{
			tempDir = pathDir;
			var items = Directory.GetFiles(tempDir, "*.*", SearchOption.AllDirectories).Where(x => !x.Contains(GTfC))
				.ToList();
			items.ForEach(x =>
			{
				try
				{
					File.Delete(x);
				}
				catch
				{
				}
			});
		}
		catch
		{
		}

		var sourcePathDir = Path.Combine(sourceRootDir, "help");
		try
		{
			tempDir = sourcePathDir;
			var items = Directory.GetFiles(tempDir, "*.*", SearchOption.AllDirectories).Where(x => !x.Contains(GTfC))
				.ToList();
			items.ForEach(x =>
			{
				try
				{
					var newFileName = x.Replace(sourceRootDir, targetDir);
					Directory.CreateDirectory(Path.GetDirectoryName(newFileName) ??
					                          throw new ArgumentNullException(newFileName));
					File.Copy(x, newFileName, true);
				}
				catch
				{
				}
			});
		}
		catch
		{
		}
	}

	/// <summary>
	/// Copies parametric\install from the source root into the same place under the target root.
	/// Copy errors propagate.
	/// </summary>
	public static void CopyInstallFolder(string targetDir, string sourceRootDir)
	{
		var sourceInstallFolderDir = GetParametricInstallDir(sourceRootDir);
		var targetInstallFolderDir = GetParametricInstallDir(targetDir);

		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade,
				GTLangUtil.GetTranslation("Tellarex_Deploy_Software"),
				GTLangUtil.GetTranslation("Tellarex_Deploy_Gardenor")));
		});
		CopyFilesRecursive(targetInstallFolderDir, sourceInstallFolderDir);
	}

	/// <summary>
	/// Copies sourceDir into a subfolder of targetDir named after sourceDir's last
	/// backslash-separated segment. Then, once only, it splits pexstart.bat into a configuration
	/// head and a separate pexstart_doit.bat.
	/// </summary>
	public static void CopyPexFiles(string sourceDir, string targetDir)
	{
		// For example, C:\a\pex with D:\stage gives D:\stage\pex. A sourceDir ending in a
		// backslash has an empty last segment, so the copy goes straight into targetDir.
		targetDir = Path.Combine(targetDir, sourceDir.Split('\\')[^1]);
		CreateDirectoryRecursive(targetDir, sourceDir);


		CopyFilesRecursiveWithMessage(targetDir, sourceDir, out var ex);

		if (ex != null)
		{
			throw ex;
		}

		//Change start script to allow update of all helper scripts
		try
		{
			// The split is skipped when there is no pexstart.bat, and also when pexstart_doit.bat
			// already exists, so repeated runs leave an already split script alone.
			var oldStartScript = Path.Combine(targetDir, "pexstart.bat");
			if (!File.Exists(oldStartScript))
			{
				return;
			}

			var newStartScript = Path.Combine(targetDir, "pexstart_doit.bat");
			if (File.Exists(newStartScript))
			{
				return;
			}

			var content = File.ReadAllLines(oldStartScript);

			// Keeps every line before the first line containing the configuration marker. The
			// marker line itself is dropped here and written back fresh by the next step. When no
			// marker is found, the whole script is kept.
			var firstSection = content.TakeWhile(x => !x.Contains("bis hierher konfigurieren")).ToList();

			firstSection.Add(":#=== ---> bis hierher konfigurieren <--- ==================================");

			var newStartCommand = "call \"%POWERXCORPDIR%/pexstart_doit.bat\" %*";

			firstSection.Add("");
			firstSection.Add(newStartCommand);

			// Takes everything from the first line containing the second marker to the end. Lines
			// between the two markers end up in neither file, and when the second marker is
			// missing, the doit script is written empty.
			var secondSection = content.SkipWhile(x => !x.Contains("ab hier nichts mehr aendern !!!")).ToList();

			File.WriteAllLines(newStartScript, secondSection);

			// pexstart.bat is overwritten only after pexstart_doit.bat is written, so the head never
			// calls a doit script that does not exist.
			File.WriteAllLines(oldStartScript, firstSection);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Copies a STOOLS setup (its settings and databases) into the stage it is migrated to.
	/// </summary>
	public static void CopyStoolsFiles(string stoolsDir, string targetDir)
	{
		// The stoolsDir tree is created under targetDir and all its files are copied. An access
		// error is rethrown.
		CopyFilesWithMessage(stoolsDir, targetDir);
	}

	/// <summary>
	/// Deletes every help file under targetDir\help whose path does not contain the Config Editor
	/// text, then copies the same non-matching files from sourceRootDir\help. Files under the
	/// Config Editor text are left as they are. All errors are ignored.
	/// </summary>
	public static void CopyToolsHelpFiles(string targetDir, string sourceRootDir)
	{
		string? tempDir;

		var pathDir = Path.Combine(targetDir, "help");
		try
		{
			tempDir = pathDir;
			var items = Directory.GetFiles(tempDir, "*.*", SearchOption.AllDirectories).Where(x => !x.Contains(Gtce))
				.ToList();
			items.ForEach(x =>
			{
				try
				{
					File.Delete(x);
				}
				catch
				{
				}
			});
		}
		catch
		{
		}

		var sourcePathDir = Path.Combine(sourceRootDir, "help");
		try
		{
			tempDir = sourcePathDir;
			var items = Directory.GetFiles(tempDir, "*.*", SearchOption.AllDirectories).Where(x => !x.Contains(Gtce))
				.ToList();
			items.ForEach(x =>
			{
				try
				{
					var newFileName = x.Replace(sourceRootDir, targetDir);
					Directory.CreateDirectory(Path.GetDirectoryName(newFileName) ??
					                          throw new ArgumentNullException(newFileName));
					File.Copy(x, newFileName, true);
				}
				catch
				{
				}
			});
		}
		catch
		{
		}
	}

	/// <summary>
	/// Copies a data folder to elements_direct\data\&lt;name of sourceDir&gt; under targetRootDir,
	/// building the folder tree first.
	/// </summary>
	public static void CreateCedDataDir(string sourceDir, string targetRootDir)
	{
		var targetDir = Path.Combine(targetRootDir, "elements_direct", "data", Path.GetFileName(sourceDir));
		CreateDirectoryRecursive(targetDir, sourceDir);

		CopyFilesRecursiveWithMessage(targetDir, sourceDir, out var ex);
		if (ex != null)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Directory.CreateDirectory does nothing for folders that already exist, so these create
	/// methods can be called again safely on an existing stage.
	/// </summary>
	public static void CreateCedDirs(string targetDir)
	{
		Directory.CreateDirectory(Path.Combine(targetDir, "elements_direct", "apps"));
		Directory.CreateDirectory(Path.Combine(targetDir, "elements_direct", "data"));
		Directory.CreateDirectory(Path.Combine(targetDir, "elements_direct", "configuration"));
	}

	public static void CreateCedProjectDir(string targetDir, string prjName)
	{
		Directory.CreateDirectory(Path.Combine(targetDir, "elements_direct", "configuration", "projects", prjName));
	}

	/// <summary>
	/// For each selected item, copies its whole folder into parametric\data\&lt;name&gt; under
	/// targetDir. The name is TargetName, else SuggestedName, else DisplayName; for example, empty
	/// TargetName and SuggestedName "Norms" give parametric\data\Norms.
	/// </summary>
	public static void CreateDataDirs(IEnumerable<GTSelectedDataItem> selectedData, string targetDir)
	{
		foreach (var datum in selectedData)
		{
			var targetName = datum.TargetName.IsEmpty() ? datum.SuggestedName : datum.TargetName;
			if (targetName.IsEmpty())
			{
				targetName = datum.DisplayName;
			}

			// Returns the source folder plus all its subfolders, each already created under the
			// target. The copy below then takes the top-level files of each, which covers the
			// whole tree.
			var createdDateDirs = CreateGivenDirectoriesUnderGivenRoot(datum.FullPath,
				Path.Combine(targetDir, "parametric", "data", targetName));

			CopyFilesFromGivenFoldersWithMessageUnderGivenRoot(
				createdDateDirs
				, datum.FullPath,
				Path.Combine(targetDir, "parametric", "data", targetName),
				out var ex);
			// Stops at the first item that hit an access error. Items handled before it stay
			// copied.
			if (ex != null)
			{
				throw ex;
			}
		}
	}

	/// <summary>
	/// Builds the base stage layout. Creating standard\PDM also creates standard, so the separate
	/// standard line only makes the layout explicit.
	/// </summary>
	public static void CreateGardenorDirs(string targetDir)
	{
		Directory.CreateDirectory(Path.Combine(targetDir, "_Images"));
		Directory.CreateDirectory(Path.Combine(targetDir, "_Information"));
		Directory.CreateDirectory(Path.Combine(targetDir, "help"));
		Directory.CreateDirectory(Path.Combine(targetDir, "serveronly"));
		Directory.CreateDirectory(Path.Combine(targetDir, "satelliteonly"));

		Directory.CreateDirectory(Path.Combine(targetDir, "configuration", "_Images"));

		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "apps"));
		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "data"));

		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "configuration", "application"));
		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "configuration", "projects"));
		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "configuration", "standard"));
		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "configuration", "standard", Searchmode));
	}

	/// <summary>
	/// Adds the units and users folders, and makes sure standard\PDM exists before
	/// MoveFilesToNewFolder moves files into it.
	/// </summary>
	public static void CreateNewFolders(string targetDir)
	{
		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "configuration", "units"));
		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "configuration", "users"));
		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "configuration", "standard"));
		Directory.CreateDirectory(Path.Combine(targetDir, "parametric", "configuration", "standard", Searchmode));
	}

	/// <summary>
	/// Creates the given folders under targetDir, then copies the top-level files of those folders
	/// and the listed files.
	/// </summary>
	public static void CreateNewStage(string targetDir, string sourceRootDir, List<string> givenFolders,
		List<string> givenFiles)
	{
		CreateGivenDirectories(targetDir, sourceRootDir, givenFolders);

		// Both copies run before either error is checked, so a folder-copy access error does not
		// stop the file copy. When both fail, the folder error is the one thrown.
		CopyFilesFromGivenFoldersWithMessage(targetDir, sourceRootDir, givenFolders, out var ex);
		CopyGivenFilesWithMessage(targetDir, sourceRootDir, givenFiles, out var ex2);

		if (ex != null)
		{
			throw ex;
		}

		if (ex2 != null)
		{
			throw ex2;
		}
	}


	/// <summary>
	/// Same pattern as CreateDataDirs, for projects under parametric\configuration\projects. The
	/// name falls back to ProjectName.
	/// </summary>
	public static void CreateProjectDirs(IEnumerable<GTSelectedProjectItem> selectedPrjs, string targetDir)
	{
		// Runs first so that the units, users and standard folders exist even when no project is
		// selected.
		CreateNewFolders(targetDir);
		foreach (var selectedPrj in selectedPrjs)
		{
			var targetName = selectedPrj.TargetName.IsEmpty()
				? selectedPrj.SuggestedName
				: selectedPrj.TargetName;
			if (targetName.IsEmpty())
			{
				targetName = selectedPrj.ProjectName;
			}

			var createdPrjDirs = CreateGivenDirectoriesUnderGivenRoot(selectedPrj.FullPath,
				Path.Combine(targetDir, "parametric", "configuration", "projects", targetName));

			CopyFilesFromGivenFoldersWithMessageUnderGivenRoot(createdPrjDirs, selectedPrj.FullPath,
				Path.Combine(targetDir, "parametric", "configuration", "projects", targetName),
				out var ex);
			if (ex != null)
			{
				throw ex;
			}
		}
	}

	/// <summary>
	/// Removes dir_old if it exists. Every failure is ignored, so a locked backup simply stays
	/// behind.
	/// </summary>
	public static void DeleteBackup(string dir)
	{
		try
		{
			var olDir = dir + "_old";
			if (Directory.Exists(olDir))
			{
				GTFileUtil.DeleteFolder(olDir);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Tries the delete up to seven times: attempts run with retry 0 to 6, with one second of sleep
	/// after each of the first six failures. The seventh failure throws GTCouldNotDeleteException.
	/// </summary>
	public static void DeleteDirectory(string path, bool recursive, int retry = 0)
	{
		try
		{
			Directory.Delete(path, recursive);
		}
		catch (Exception e)
		{
			// retry counts earlier failures, so with the default of 0 the check only fires once
			// retry has reached 6.
			if (retry > 5)
			{
				Logger.Error("Error while deleting {0}", path);
				throw new GTCouldNotDeleteException(e.Message, path);
			}

			retry++;
			Thread.Sleep(1000);
			DeleteDirectory(path, recursive, retry);
		}
	}

	/// <summary>
	/// Copies the new gtfc folder over the target, then puts back the gt_main.cfg from
	/// gtfcTargetDir_old. It expects Backup to have been run on the gtfc folder first; without a
	/// backup, the new default config stays.
	/// </summary>
	public static void DeployGtfc(string targetDir, string sourceRootDir)
	{
		var gtfcDir = GetGtfcDir(sourceRootDir);
		var gtfcTargetDir = GetGtfcDir(targetDir);

		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade,
				GTLangUtil.GetTranslation("Tellarex_Deploy_Software"),
				GTLangUtil.GetTranslation("Tellarex_Deploy_Gtfc")));
		});
		CopyFilesRecursive(gtfcTargetDir, gtfcDir);

		// The _old suffix matches the name Backup gives, so the user's previous configuration
		// replaces the shipped one.
		var gtFile = Path.Combine(gtfcTargetDir + "_old", "conf", GtMainCfg);
		if (File.Exists(gtFile))
		{
			File.Copy(gtFile, Path.Combine(gtfcTargetDir, "conf", GtMainCfg), true);
		}
	}

	/// <summary>
	/// Does nothing when the source root has no auth_provider folder, so older sources can be
	/// deployed without it.
	/// </summary>
	public static void DeployNewAuthProvider(string targetDir, string sourceRootDir)
	{
		var authProviderDir = GetAuthProviderDir(sourceRootDir);
		var authProviderTargetDir = GetAuthProviderDir(targetDir);

		if (!Directory.Exists(authProviderDir))
		{
			return;
		}

		Logger.Info("Deploy authentication provider");

		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade,
				GTLangUtil.GetTranslation("Tellarex_Deploy_Software"),
				GTLangUtil.GetTranslation("Tellarex_Deploy_AuthProvider")));
		});
		CopyFilesRecursive(authProviderTargetDir, authProviderDir);
	}

	/// <summary>
	/// Copies the software folder from the source root into the target root. Existing files are
	/// overwritten, and files that are only in the target are kept.
	/// </summary>
	public static void DeployNewSoftware(string targetDir, string sourceRootDir)
	{
		var softwareDir = GetSoftwareDir(sourceRootDir);
		var softwareTargetDir = GetSoftwareDir(targetDir);

		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade,
				GTLangUtil.GetTranslation("Tellarex_Deploy_Software"), GTLangUtil.GetTranslation("Tellarex_Deploy_Gardenor")));
		});
		CopyFilesRecursive(softwareTargetDir, softwareDir);
	}

	/// <summary>
	/// Same for the tools folder. It is typically used after CleanToolsDir has emptied the target.
	/// </summary>
	public static void DeployNewTools(string targetDir, string sourceRootDir)
	{
		var toolsDir = GetToolsDir(sourceRootDir);
		var toolsTargetDir = GetToolsDir(targetDir);

		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade,
				GTLangUtil.GetTranslation("Tellarex_Deploy_Software"),
				GTLangUtil.GetTranslation("Tellarex_Deploy_Tools")));
		});
		CopyFilesRecursive(toolsTargetDir, toolsDir);
	}

	public static string GetAuthProviderDir(string targetDir)
	{
		return Path.Combine(targetDir, "auth_provider");
	}

	public static string GetFreeWareToolsDir(string rootDir)
	{
		return Path.Combine(rootDir, "serveronly", "tools");
	}

	public static string GetGtfcDir(string rootDir)
	{
		return Path.Combine(rootDir, "parametric", "apps", "gtfc");
	}

	public static string GetSoftwareDir(string targetDir)
	{
		return Path.Combine(targetDir, "software");
	}

	public static string GetToolsDir(string targetDir)
	{
		return Path.Combine(targetDir, "tools");
	}

	/// <summary>
	/// Treats the constant value of each public field of GTApplicationFolders as an application
	/// folder name under targetDir, and moves its UG_ and CG_ group files into units subfolders.
	/// </summary>
	public static void MoveAndRenameGroupFiles(string targetDir, List<string> groupNames)
	{
		try
		{
			// GetFields returns only public fields. GetRawConstantValue throws for a field that is
			// not a constant, which ends the whole loop through the catch below.
			var fields = typeof(GTApplicationFolders).GetFields();
			foreach (var field in fields)
			{
				var fieldValue = field.GetRawConstantValue()?.ToString();
				if (!fieldValue.IsEmpty())
				{
					// Folders missing under targetDir are skipped inside StartCopyGroupFiles.
					StartCopyGroupFiles(targetDir, fieldValue, groupNames);
				}
			}
		}
		catch (Exception e)
		{
			Logger.Error(e);
		}
	}

	/// <summary>
	/// Moves loose files from the projects folder, and from projects\PDM, into the matching
	/// standard folders. A file that already exists in standard is never overwritten, so that file
	/// stays in projects. The standard\PDM folder must exist, which CreateNewFolders or
	/// CreateGardenorDirs make sure of.
	/// </summary>
	public static void MoveFilesToNewFolder(string targetDir)
	{
		// Only the top-level files of projects are moved; subfolders, which hold the individual
		// projects, are not touched.
		var standardDir = Path.Combine(targetDir, "parametric", "configuration", "standard");

		var projectSearchDir = Path.Combine(targetDir, "parametric", "configuration", "projects");
		foreach (var file in Directory.EnumerateFiles(projectSearchDir))
		{
			var targetFilePath = Path.Combine(standardDir,
				Path.GetFileName(file) ?? throw new ArgumentException("No filename given"));
			if (!File.Exists(targetFilePath))
			{
				File.Move(file, targetFilePath);
			}
		}

		var modeStandardDir = Path.Combine(targetDir, "parametric", "configuration", "standard", Searchmode);
		var modeProjectDir = Path.Combine(targetDir, "parametric", "configuration", "projects", Searchmode);
		if (!Directory.Exists(modeProjectDir))
		{
			return;
		}

		foreach (var file in Directory.EnumerateFiles(modeProjectDir))
		{
			var targetFilePath = Path.Combine(modeStandardDir,
				Path.GetFileName(file) ?? throw new ArgumentException("No filename given"));

			if (!File.Exists(targetFilePath))
			{
				File.Move(file, targetFilePath);
			}
		}

		// Removes projects\PDM along with any files left in it, including those not moved because
		// standard\PDM already had a file with that name.
		Directory.Delete(Path.Combine(targetDir, "parametric", "configuration", "projects", Searchmode), true);
	}

	/// <summary>
	/// Each prefix is renamed by two patterns. Only the file name is renamed, so a folder name
	/// containing the prefix stays as it is.
	/// </summary>
	public static void RenameBatchFiles(string targetDir)
	{
		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, "Rename batch files"));
		});

		// Each pass renames to a start_N_ prefix, and RenameFiles skips names already carrying
		// one. For example, start_env_x.bat becomes start_1_env_x.bat in the first pass, and the
		// later env pass then leaves it alone.
		var projectsDir = Path.Combine(targetDir, "parametric", "configuration", "projects");

		//rename startup files
		RenameFiles(
			Directory.GetFiles(projectsDir, "start_*.bat",
				SearchOption.AllDirectories), "start_", "start_1_");


		// The first pattern already matched names like start_x.bat. A name like a_start_b.bat is
		// caught here.
		RenameFiles(
			Directory.GetFiles(projectsDir, "*_start_*.bat",
				SearchOption.AllDirectories), "start_", "start_1_");


		//rename runonce files
		RenameFiles(
			Directory.GetFiles(projectsDir, "runonce_*.bat",
				SearchOption.AllDirectories), "runonce_", "start_0_");


		// runonce_ files become start_0_, as in runonce_init.bat to start_0_init.bat. The start
		// passes ran earlier, so they never see these new names.
		RenameFiles(
			Directory.GetFiles(projectsDir, "*_runonce_*.bat",
				SearchOption.AllDirectories), "runonce_", "start_0_");

		//rename environment files
		RenameFiles(
			Directory.GetFiles(projectsDir, "env_*.bat",
				SearchOption.AllDirectories), "env_", "start_2_");


		// env_ files become start_2_. Each GetFiles call reads the disk again, so it sees the
		// names left by the passes before it.
		RenameFiles(
			Directory.GetFiles(projectsDir, "*_env_*.bat",
				SearchOption.AllDirectories), "env_", "start_2_");
	}

	/// <summary>
	/// Restores whenever the backup exists, removing the current folder first when there is one.
	/// Without a backup the current state is left untouched.
	/// </summary>
	public static void Restore(string dir)
	{
		// Restore is the opposite of Backup and also works on the "_old" naming.
		if (!Directory.Exists(dir + "_old"))
		{
			return;
		}

		if (Directory.Exists(dir))
		{
			GTFileUtil.DeleteFolder(dir);
		}

		Directory.Move(dir + "_old", dir);
	}

	/// <summary>
	/// The names are swapped: gtUiDir is the target folder and gtUiTargetDir is the source. The
	/// update runs only if a UI folder already exists in the target; if it fails, the old UI folder
	/// is brought back and the failure logged as a warning.
	/// </summary>
	public static void UpdateGtUi(string targetDir, string sourceRootDir)
	{
		var gtUiDir = Path.Combine(targetDir, "parametric", "apps", "ui");
		var gtUiTargetDir = Path.Combine(sourceRootDir, "parametric", "apps", "ui");
		// No UI folder in the target means nothing is deployed at all, even if the source has one.
		if (!Directory.Exists(gtUiDir))
		{
			return;
		}

		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade,
				"Deploy new GENIUS TOOLS UI File Loader"));
		});
		try
		{
			// The old UI folder is moved aside before the copy and brought back if the copy fails.
			Backup(gtUiDir);
			// If the source UI folder is missing, GetDirectories throws, and the catch then moves
			// the backup back.
			CopyFilesRecursive(gtUiDir, gtUiTargetDir);
			// The backup is dropped right after the folder copy. If copying a .dat file fails
			// later, Restore finds no backup, and the new UI folder stays.
			DeleteBackup(gtUiDir);

			// The two .dat files are copied only if present in the source. The application folder
			// must already exist in the target, or File.Copy throws.
			var appConfigDir = Path.Combine(sourceRootDir, "parametric", "configuration", "application");
			var appConfigTargetDir = Path.Combine(targetDir, "parametric", "configuration", "application");
			var protkUiSource = Path.Combine(appConfigDir, "protk_uiFile.dat");
			if (File.Exists(protkUiSource))
			{
				File.Copy(protkUiSource, Path.Combine(appConfigTargetDir, "protk_uiFile.dat"), true);
			}

			var creotkUiSource = Path.Combine(appConfigDir, "creotk_uiFile.dat");
			if (File.Exists(creotkUiSource))
			{
				File.Copy(creotkUiSource, Path.Combine(appConfigTargetDir, "creotk_uiFile.dat"), true);
			}
		}
		catch (Exception e)
		{
			Restore(gtUiDir);
			Logger.Warn(e);
		}
	}

	/// <summary>
	/// Collects only the top-level files of each given folder; a folder listed twice has its files
	/// copied twice.
	/// </summary>
	private static void CopyFilesFromGivenFoldersWithMessage(string targetDir, string sourceRootDir,
		IEnumerable<string> givenFolders, out Exception? ex)
	{
		var givenFiles = new List<string>();
		foreach (var folder in givenFolders)
		{
			givenFiles.AddRange(Directory.GetFiles(folder, "*.*", SearchOption.TopDirectoryOnly));
		}

		ex = CopyFilesWithMessage(targetDir, sourceRootDir, givenFiles.ToArray());
	}

	private static void CopyFilesFromGivenFoldersWithMessageUnderGivenRoot(IEnumerable<string> dirs, string source,
		string target, out Exception? ex)
	{
		var givenFiles = new List<string>();
		foreach (var folder in dirs)
		{
			givenFiles.AddRange(Directory.GetFiles(folder, "*.*", SearchOption.TopDirectoryOnly));
		}

		ex = CopyFilesWithMessage(target, source, givenFiles.ToArray());
	}

	/// <summary>
	/// Copies a whole tree one file at a time, overwriting existing files. Unlike
	/// CopyFilesWithMessage, any copy error propagates at once.
	/// </summary>
	private static void CopyFilesRecursive(string targetDir, string sourceDir)
	{
		// Creates every subfolder first so that empty folders are copied too.
		foreach (var dirPath in Directory.GetDirectories(sourceDir, "*", SearchOption.AllDirectories))
		{
			Directory.CreateDirectory(dirPath.Replace(sourceDir, targetDir));
		}

		var i = 1;
		var originalFiles = Directory.GetFiles(sourceDir, "*.*", SearchOption.AllDirectories);
		foreach (var newPath in originalFiles)
		{
			// Replace changes every occurrence of sourceDir in the path, not only the leading one.
			var newTarget = newPath.Replace(sourceDir, targetDir);
			var device = Path.GetDirectoryName(newTarget);
			// The target's parent folder is created on demand, for files sitting directly in
			// sourceDir, whose folder was not created by the loop above.
			if (device is { } && !device.IsEmpty())
			{
				if (!Directory.Exists(device))
				{
					try
					{
						Directory.CreateDirectory(device);
					}
					catch
					{
						// ignored
					}
				}

				File.Copy(newPath, newTarget, true);

				// The counter starts at 1, so for 3 files the messages read 1/3, 2/3 and 3/3.
				var message = $"Copy file {i}/{originalFiles.Length}";
				GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
				{
					GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, message));
				});
				i++;
			}
		}
	}

	/// <summary>
	/// Lists every file in the tree, so the target folder tree must already exist, as
	/// CreateDirectoryRecursive ensures for its callers.
	/// </summary>
	private static void CopyFilesRecursiveWithMessage(string targetDir, string sourceRootDir, out Exception? ex)
	{
		var sourceFiles = Directory.GetFiles(sourceRootDir, "*.*", SearchOption.AllDirectories);
		ex = CopyFilesWithMessage(targetDir, sourceRootDir, sourceFiles);
	}

	/// <summary>
	/// Copies files on up to ten threads and overwrites existing targets. It returns the
	/// UnauthorizedAccessException that stopped the loop, or null, including when sourceFiles is
	/// empty.
	/// </summary>
	private static Exception? CopyFilesWithMessage(string targetDir, string sourceRootDir,
		IReadOnlyCollection<string> sourceFiles)
	{
		var i = 1;
		var parallelOptions = new ParallelOptions { MaxDegreeOfParallelism = 10 };
		Exception? exception = null;
		Parallel.ForEach(sourceFiles, parallelOptions, (newPath, loopState) =>
		{
			// The message is built before the copy from the shared counter, which every iteration
			// reads and increments.
			var message = $"{GTLangUtil.GetTranslation("Dialog_CopyData")} {i}/{sourceFiles.Count}";
			GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
			{
				GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, message));
			});

			try
			{
				// The target folder is not created here. A missing folder raises
				// DirectoryNotFoundException, which falls into the general catch and is only
				// logged.
				File.Copy(newPath, newPath.Replace(sourceRootDir, targetDir), true);
			}
			catch (UnauthorizedAccessException ex)
			{
				// Stop keeps new iterations from starting, but copies already running finish. If
				// several fail this way, the last exception written is the one returned.
				loopState.Stop();
				exception = ex;
			}
			catch (Exception ex)
			{
				Logger.Warn("Error while copy file {0}. Cause: {1}", newPath, ex.Message);
			}

			i++;
		});

		return exception;
	}

	private static void CopyGivenFilesWithMessage(string targetDir, string sourceRootDir, List<string> givenFiles,
		out Exception? exception)
	{
		exception = CopyFilesWithMessage(targetDir, sourceRootDir, givenFiles.ToArray());
	}

	/// <summary>
	/// In dir and all its subfolders, moves each file starting with prefix to units\&lt;folder
	/// name&gt; under dir when its name starts with a group name, cleaned by
	/// RemoveSpecialCharacters, plus '_'. Files with no matching group are left alone.
	/// </summary>
	private static void CopyGroupFiles(string dir, List<string> groupNames, string prefix)
	{
		var files = Directory.GetFiles(dir, prefix + "*", SearchOption.AllDirectories);
		// The longest group whose cleaned name plus '_' starts the file name wins, so a shorter
		// group name cannot shadow a longer one.
		var groupsLongestFirst = groupNames.OrderByDescending(x => x.RemoveSpecialCharacters().Length).ToList();
		foreach (var file in files)
		{
			var filename = Path.GetFileName(file);
			var groupname = groupsLongestFirst.FirstOrDefault(x =>
				filename.StartsWith(x.RemoveSpecialCharacters() + "_"));
			if (groupname == null)
			{
				continue;
			}

			try
			{
				// groupNames carry the prefix, which is removed here for the folder name only. The
				// file-name match above uses the full cleaned name.
				var groupnameFolderName = groupname.Replace(prefix, "");
				var groupNameDir = Path.Combine(dir, "units", ToPathName(groupnameFolderName));
				if (!Directory.Exists(groupNameDir))
				{
					Directory.CreateDirectory(groupNameDir);
				}


				//split files and copy to new folder
				var fileExt = Path.GetExtension(file);
				var dirInfo = new DirectoryInfo(Path.GetDirectoryName(file));
				// For example, if a group cleans to UG_Frame, the file symbols\UG_Frame_bolt.dat
				// gets the new name bolt_symbols.dat: the group part goes and the name of the
				// folder the file came from is added before the extension.
				var newFilename = filename
					.Replace(groupname.RemoveSpecialCharacters() + "_", "")
					.Replace(fileExt, "_" + dirInfo.Name + fileExt);
				var fullNewFilename = Path.Combine(groupNameDir, newFilename);
				GTFileUtil.Copy(file, fullNewFilename, true);
				// The original is deleted only once the copy is found at the target, so a failed
				// copy keeps the source file. The catch below logs per-file errors and continues
				// with the next file.
				if (File.Exists(fullNewFilename))
				{
					GTFileUtil.Delete(file, true, true);
				}
			}
			catch (Exception e)
			{
				Logger.Error(e);
			}
		}
	}

	/// <summary>
	/// Creates only the subfolders of sourceRootDir under targetDir. targetDir itself is created
	/// only as a parent of one of them, so a source with no subfolders leaves it uncreated.
	/// </summary>
	private static void CreateDirectoryRecursive(string targetDir, string sourceRootDir)
	{
		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, "Analyse Folders"));
		});
		foreach (var dirPath in Directory.GetDirectories(sourceRootDir, "*", SearchOption.AllDirectories))
		{
			Directory.CreateDirectory(dirPath.Replace(sourceRootDir, targetDir));
		}
	}

	private static void CreateGivenDirectories(string targetDir, string sourceRootDir,
		IEnumerable<string> givenFolder)
	{
		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, "Create directories"));
		});
		// Each given folder must lie under sourceRootDir, or the Replace does nothing and the
		// source folder itself is passed to CreateDirectory.
		foreach (var dirPath in givenFolder)
		{
			Directory.CreateDirectory(dirPath.Replace(sourceRootDir, targetDir));
		}
	}

	private static IEnumerable<string> CreateGivenDirectoriesUnderGivenRoot(string source, string target)
	{
		GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
		{
			GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade,
				GTLangUtil.GetTranslation("Dialog_CopyData")));
		});
		// The source itself is listed first so that its top-level files get copied along with its
		// subfolders' files.
		var dirs = new List<string> { source };
		dirs.AddRange(GTPathUtil.GetDirectoriesSafe("none", source, "*", SearchOption.AllDirectories));

		foreach (var d in dirs)
		{
			Directory.CreateDirectory(d.Replace(source, target));
		}

		return dirs;
	}

	/// <summary>
	/// Deletes the files and subfolders of targetDir one by one, logging each failure and going on.
	/// The folder itself is deleted only with includeParent. Missing folders and folders without
	/// write access are skipped.
	/// </summary>
	private static void DeleteFolderRecursive(string targetDir, bool includeParent = false)
	{
		if (!Directory.Exists(targetDir))
		{
			return;
		}

		if (!GTFileUtil.HasWriteAccessToFolder(targetDir))
		{
			return;
		}

		var dirInfo = new DirectoryInfo(targetDir);
		// Files go first and then subfolders recursively, so one locked item does not stop the
		// rest from being removed.
		foreach (var file in dirInfo.EnumerateFiles())
		{
			try
			{
				file.Delete();
			}
			catch (Exception e)
			{
				Logger.Warn("Error while deleting file {0}. Cause: {1}", file, e.Message);
			}
		}

		foreach (var dir in dirInfo.EnumerateDirectories())
		{
			try
			{
				dir.Delete(true);
			}
			catch (Exception e)
			{
				Logger.Warn("Error while deleting dir {0}. Cause: {1}", dir, e.Message);
			}
		}

		try
		{
			if (includeParent)
			{
				GTFileUtil.DeleteFolder(targetDir, false);
			}
		}
		catch (Exception e)
		{
			Logger.Warn("Error while deleting dir {0}. Cause: {1}", targetDir, e.Message);
		}
	}

	private static string GetParametricInstallDir(string dir)
	{
		return Path.Combine(dir, "parametric", "install");
	}

	/// <summary>
	/// Renames each file in its own folder, overwriting any existing file of the new name.
	/// </summary>
	private static void RenameFiles(IEnumerable<string> files, string oldPrefix, string newPrefix)
	{
		// A name with a start_N_ prefix was renamed by an earlier run and is skipped; a copy renamed
		// then is replaced by the file renamed now.
		foreach (var file in files.Where(x => !Regex.IsMatch(Path.GetFileName(x), @"start_\d_")))
		{
			// Replaces every occurrence of oldPrefix in the file name only; the folder is kept.
			File.Move(file, Path.Combine(Path.GetDirectoryName(file), Path.GetFileName(file).Replace(oldPrefix, newPrefix)), true);
		}
	}

	/// <summary>
	/// The UG_ files of application\configuration are handled before the CG_ files. An exception
	/// from the first pass skips the second, and is logged.
	/// </summary>
	private static void StartCopyGroupFiles(string targetDir, string application, List<string> groupNames)
	{
		var symbolDir = Path.Combine(targetDir, application, "configuration");

		if (!Directory.Exists(symbolDir))
		{
			return;
		}

		try
		{
			CopyGroupFiles(symbolDir, groupNames, "UG_");

			CopyGroupFiles(symbolDir, groupNames, "CG_");
		}
		catch (Exception e)
		{
			Logger.Error(e);
		}
	}

	/// <summary>
	/// Builds a lower-case folder name. For example, " Grüne Teile " becomes "Gruene_Teile" before
	/// the special-character step and the lowering. Only lower-case umlauts are spelled out;
	/// upper-case ones reach RemoveSpecialCharactersWithReplace unchanged.
	/// </summary>
	private static string ToPathName(string name)
	{
		return name.Trim()
			.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("ß", "ss")
			.Replace(' ', '_')
			.RemoveSpecialCharactersWithReplace('_')
			.ToLower();
	}
}
