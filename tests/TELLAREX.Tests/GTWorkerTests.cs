/*
 * Tests for the file operations behind the wizards. Each test builds a small install depot
 * (_source) and stage (_target) under its own temp folder using Write. It then calls the static
 * methods of GTFileWorker, GTNewLayoutWorker and GTInstallReportWriter in the order a wizard uses,
 * and checks which files and folders result. xUnit makes a new instance for every test, so each
 * test gets a fresh folder, and Dispose deletes it afterwards.
 */
using TELLAREX.Worker;
using Xunit;

namespace TELLAREX.Tests
{
    /// <summary>
    /// The file side of the wizards, run as the wizards call it, on a small install depot and stage
    /// made in a temp folder.
    /// </summary>
    public class GTWorkerTests : IDisposable
    {
        /// <summary>
        /// The folder name is a new Guid in "N" format (32 hex digits, no hyphens), so tests
        /// running in parallel never share a folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "worker-" + Guid.NewGuid().ToString("N"));
        private readonly string _source;
        private readonly string _target;

        public GTWorkerTests()
        {
            // The source is a version-named folder inside an install depot, and the target is a
            // stage inside a depot. Both sit under _dir so that Dispose removes them.
            _source = Path.Combine(_dir, "installdepot", "gardenor_9.1.0.0");
            _target = Path.Combine(_dir, "caddepot", "prod");
        }

        public void Dispose()
        {
            // The delete is recursive and removes everything the test wrote under both the source
            // and the target.
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void CreateStageCopiesTheInstallDepotIntoTheNewLayout()
        {
            Write(_source, "software", "GARDENOR.exe");
            Write(_source, "configuration", "database", "readme.txt");
            Write(_source, "parametric", "configuration", "standard", "config.pro");
            Write(_source, "parametric", "configuration", "standard", "_config_sut_de_start_gtfc.pro");
            Write(_source, "parametric", "configuration", "application", "protk_gtfc.dat");
            Write(_source, "help", "en", "GARDENOR.html");
            // The help of the worker's own excluded product (its private name) is left out
            var excluded = (string)typeof(GTFileWorker).GetField("GTfC", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)!.GetValue(null)! + ".html";
            Write(_source, "help", "en", excluded);
            var folders = new List<string> { Path.Combine(_source, "software"), Path.Combine(_source, "configuration"), Path.Combine(_source, "configuration", "database") };
            var files = new List<string> { Path.Combine(_source, "parametric", "configuration", "application", "protk_gtfc.dat") };

            // The create stage wizard's order
            GTFileWorker.CreateGardenorDirs(_target);
            // Runs after the stage directories exist and before the depot content is copied in.
            GTNewLayoutWorker.DoCreateNewFolder(_target);
            GTFileWorker.CreateNewStage(_target, _source, folders, files);
            GTFileWorker.CopyFilesFromFolder(Path.Combine(_target, "parametric", "configuration", "standard"), Path.Combine(_source, "parametric", "configuration", "standard"), "_");
            GTFileWorker.CopyGardenorHelpFiles(_target, _source);
            GTFileWorker.CreateNewFolders(_target);
            GTFileWorker.MoveFilesToNewFolder(_target);

            Assert.True(File.Exists(Path.Combine(_target, "software", "GARDENOR.exe")));
            Assert.True(File.Exists(Path.Combine(_target, "configuration", "database", "readme.txt")));
            Assert.True(File.Exists(Path.Combine(_target, "parametric", "configuration", "application", "protk_gtfc.dat")));
            Assert.True(File.Exists(Path.Combine(_target, "parametric", "configuration", "standard", "config.pro")));
            Assert.False(File.Exists(Path.Combine(_target, "parametric", "configuration", "standard", "_config_sut_de_start_gtfc.pro")));
            Assert.True(File.Exists(Path.Combine(_target, "help", "en", "GARDENOR.html")));
            Assert.False(File.Exists(Path.Combine(_target, "help", "en", excluded)));
            // Neither PDM nor users exists in the source, so the steps that build the stage must
            // create them.
            Assert.True(Directory.Exists(Path.Combine(_target, "parametric", "configuration", "standard", "PDM")));
            Assert.True(Directory.Exists(Path.Combine(_target, "parametric", "configuration", "users")));
            // Every application gets the standard tree; those not named in the layout worker also their own subfolders
            Assert.True(Directory.Exists(Path.Combine(_target, "inventor", "configuration", "units")));
            Assert.False(Directory.Exists(Path.Combine(_target, "inventor", "data", "inventor")));
            Assert.True(Directory.Exists(Path.Combine(_target, "mathcad", "configuration", "projects", "mathcad")));
            Assert.True(Directory.Exists(Path.Combine(_target, "mathcad", "data", "mathcad")));
        }

        [Fact]
        public void MoveFilesToNewFolderKeepsAFileThatStandardAlreadyHas()
        {
            // Creates the stage directories before the files below are written into them.
            GTFileWorker.CreateGardenorDirs(_target);
            Write(_target, "parametric", "configuration", "projects", "new.pro");
            Write(_target, "parametric", "configuration", "projects", "both.pro");
            Write(_target, "parametric", "configuration", "standard", "both.pro");
            Write(_target, "parametric", "configuration", "projects", "PDM", "search.cfg");

            GTFileWorker.MoveFilesToNewFolder(_target);

            var projects = Path.Combine(_target, "parametric", "configuration", "projects");
            var standard = Path.Combine(_target, "parametric", "configuration", "standard");
            Assert.True(File.Exists(Path.Combine(standard, "new.pro")));
            Assert.False(File.Exists(Path.Combine(projects, "new.pro")));
            Assert.True(File.Exists(Path.Combine(projects, "both.pro")));
            Assert.True(File.Exists(Path.Combine(standard, "PDM", "search.cfg")));
            Assert.False(Directory.Exists(Path.Combine(projects, "PDM")));
        }

        [Fact]
        public void UpdateReplacesTheSoftwareAndRestoreBringsTheOldOneBack()
        {
            // Write returns the path, and the content is overwritten with "old" so the later
            // asserts can tell the versions apart.
            File.WriteAllText(Write(_target, "software", "GARDENOR.exe"), "old");
            Write(_target, "software", "old.dll");
            Write(_target, "software_old", "stale.dll");
            File.WriteAllText(Write(_source, "software", "GARDENOR.exe"), "new");
            var software = GTFileWorker.GetSoftwareDir(_target);

            // The update wizard's steps for the software
            GTFileWorker.Backup(software);
            GTFileWorker.CleanSoftware(_target);
            GTFileWorker.DeployNewSoftware(_target, _source);

            Assert.Equal("new", File.ReadAllText(Path.Combine(software, "GARDENOR.exe")));
            Assert.False(File.Exists(Path.Combine(software, "old.dll")));
            Assert.False(File.Exists(Path.Combine(software + "_old", "stale.dll")));

            // A later step failed: the wizard restores the backup
            GTFileWorker.Restore(software);

            Assert.Equal("old", File.ReadAllText(Path.Combine(software, "GARDENOR.exe")));
            Assert.True(File.Exists(Path.Combine(software, "old.dll")));
            Assert.False(Directory.Exists(software + "_old"));

            // The source has no UI folder: the stage keeps its own
            var ui = Write(_target, "parametric", "apps", "ui", "ui.dat");
            GTFileWorker.UpdateGtUi(_target, _source);
            Assert.True(File.Exists(ui));
        }

        [Fact]
        public void RestoreBringsTheBackupBackWhenTheDeployLeftNoFolder()
        {
            Write(_target, "software", "GARDENOR.exe");
            Write(_target, "tools", "tool.exe");
            var software = GTFileWorker.GetSoftwareDir(_target);

            // The deploy failed before it made the folder again; the tools have no backup
            GTFileWorker.Backup(software);
            GTFileWorker.Restore(software);
            GTFileWorker.Restore(GTFileWorker.GetToolsDir(_target));

            Assert.True(File.Exists(Path.Combine(software, "GARDENOR.exe")));
            Assert.False(Directory.Exists(software + "_old"));
            Assert.True(File.Exists(Path.Combine(_target, "tools", "tool.exe")));
        }

        [Fact]
        public void ChangePathInGtfcMainCfgRewritesTheLineItFinds()
        {
            var cfg = Write(_target, "apps", "gtfc", "conf", "gt_main.cfg");
            // The first line has spaces around "=", the second has a leading tab and no spaces,
            // and the third is a different key.
            File.WriteAllLines(cfg, ["gt_conf_unit = spaced", "\tgt_conf_unit=old", "gt_other=1"]);

            GTFileWorker.ChangePathInGtfcMainCfg(_target);

            // The spaced line stays unchanged. The tab-indented line is replaced whole, with its
            // tab gone. The unrelated key is kept.
            Assert.Equal(["gt_conf_unit = spaced", "gt_conf_unit=%GARDENOR_CONFIGURATION_DIR%\\standard", "gt_other=1"], File.ReadAllLines(cfg));
        }

        [Fact]
        public void MoveAndRenameGroupFilesPutsAFileInItsLongestGroup()
        {
            var configuration = Path.Combine(_target, "parametric", "configuration");
            Write(configuration, "sym", "UG_Design_Team_a.dat");
            Write(configuration, "sym", "UG_Design_b.dat");

            // The groups come shortest first. "UG_Design_Team_a.dat" matches both, yet it goes to
            // the longer group, so the longest match wins. The group name loses "UG_" and is
            // lowercased to give the folder. The rest of the file name ("a.dat") gets "_sym" added
            // before the extension, from the folder it came from, giving
            // units/design_team/a_sym.dat.
            GTFileWorker.MoveAndRenameGroupFiles(_target, ["UG_Design", "UG_Design_Team"]);

            Assert.True(File.Exists(Path.Combine(configuration, "units", "design_team", "a_sym.dat")));
            Assert.True(File.Exists(Path.Combine(configuration, "units", "design", "b_sym.dat")));
            // The sym folder itself may remain, but it must be empty.
            Assert.Empty(Directory.GetFiles(Path.Combine(configuration, "sym")));
        }

        [Fact]
        public void CopyPexFilesPassesTheArgumentsOnAndWritesTheDoitScriptFirst()
        {
            // The last backslash-separated segment of the source names the target folder, here as on Windows
            var pex = Path.Combine(_source, "old\\pex");
            string[] script = ["set LANG=de", ":# bis hierher konfigurieren", ":# ab hier nichts mehr aendern !!!", "pex.exe %*"];
            File.WriteAllLines(Write(pex, "pexstart.bat"), script);
            // The copy makes no target folder itself; in the second, a folder in the doit script's place makes its write fail
            Directory.CreateDirectory(Path.Combine(_target, "pex"));
            var blocked = Path.Combine(_dir, "blocked");
            // A directory named like the doit script makes that write fail in the second call.
            Directory.CreateDirectory(Path.Combine(blocked, "pex", "pexstart_doit.bat"));

            GTFileWorker.CopyPexFiles(pex, _target);
            GTFileWorker.CopyPexFiles(pex, blocked);

            var head = File.ReadAllLines(Path.Combine(_target, "pex", "pexstart.bat"));
            Assert.Equal(["set LANG=de", "", "call \"%POWERXCORPDIR%/pexstart_doit.bat\" %*"], [head[0], head[2], head[3]]);
            Assert.Equal(script[2..], File.ReadAllLines(Path.Combine(_target, "pex", "pexstart_doit.bat")));
            // After the failed doit write, pexstart.bat is copied unchanged rather than rewritten.
            // The call returns without an exception, because the test goes on.
            Assert.Equal(script, File.ReadAllLines(Path.Combine(blocked, "pex", "pexstart.bat")));
        }

        [Fact]
        public void RenameBatchFilesRenamesTheFileNameOnly()
        {
            var prj = Path.Combine(_target, "parametric", "configuration", "projects", "start_prj");
            Write(prj, "start_a.bat");
            Write(prj, "env_b.bat");

            GTFileWorker.RenameBatchFiles(_target);
            // A second run over the same folder, with start_a.bat copied in again
            Write(prj, "start_a.bat");
            // After this second run only two files may remain, so the re-copied start_a.bat must
            // not end up as a third, renamed file.
            GTFileWorker.RenameBatchFiles(_target);

            // Order() sorts the names, because Directory.GetFiles returns them in no guaranteed
            // order.
            Assert.Equal(["start_1_a.bat", "start_2_b.bat"], Directory.GetFiles(prj).Select(Path.GetFileName).Order());
        }

        [Fact]
        public void InstallReportAppendsOneLinePerComponent()
        {
            GTInstallReportWriter.WriteInstallReport(_target, "Creo", "project", new List<(string, string)> { ("prj1", ""), ("prj2", "second") });
            GTInstallReportWriter.WriteInstallReport(_target, "Creo", "data", new List<(string, string)> { ("lib", "") });

            var lines = File.ReadAllLines(Path.Combine(_target, "serveronly", "reports", "installreport.txt"));
            // Three lines across two calls mean the second call appends to the report and does not
            // overwrite it.
            Assert.Equal(3, lines.Length);
            // EndsWith skips the start of each line, which the test does not check.
            Assert.EndsWith(" Creo - Add project prj1", lines[0]);
            Assert.EndsWith(" Creo - Add project prj2 as second", lines[1]);
            Assert.EndsWith(" Creo - Add data lib", lines[2]);
        }

        /// <summary>
        /// Writes "x" to root/parts..., creating the folders; gives the file's path.
        /// </summary>
        internal static string Write(string root, params string[] parts)
        {
            // The parts are joined first and then placed under root. Path.Combine with no parts
            // would return root itself.
            var file = Path.Combine(root, Path.Combine(parts));
            // CreateDirectory makes every missing level and does nothing for folders that already
            // exist.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "x");
            return file;
        }
    }
}
