/*
 * Builds an old-layout stage in a temp folder, runs GTNewLayoutWorker's migration steps on it and
 * checks where files end up and how batch-file bytes are rewritten. The first test copies a
 * database from SutDbFixture, adds a free-style project row, lays out files in the old places,
 * then runs DoMigrateTargetStructure and DoMigrateFreeStyleProjects in that order. The second
 * writes a Latin-1 batch file and runs DoCompleteMigration. Dispose clears Sqlite's connection
 * pools before deleting the folder, so no pooled connection keeps sut.db open.
 */
using Microsoft.Data.Sqlite;
using TELLAREX.Worker;
using Xunit;

namespace TELLAREX.Tests
{
    /// <summary>
    /// The update wizard's layout migration of an old stage (configuration, data and apps at the top,
    /// the database inside configuration) in a temp folder.
    /// </summary>
    public class GTNewLayoutWorkerTests : IClassFixture<SutDbFixture>, IDisposable
    {
        /// <summary>
        /// The stage folder prod sits one level below a unique temp folder; Dispose deletes that
        /// parent, so each test instance removes everything it made.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "layout-" + Guid.NewGuid().ToString("N"), "prod");
        private readonly SutDbFixture _fixture;

        public GTNewLayoutWorkerTests(SutDbFixture fixture)
        {
            _fixture = fixture;
        }

        public void Dispose()
        {
            SqliteConnection.ClearAllPools();
            Directory.Delete(Path.GetDirectoryName(_root), true);
        }

        [Fact]
        public void OldStageMovesUnderParametricAndFreeStyleProjectsIntoApplication()
        {
            var db = GTWorkerTests.Write(_root, "configuration", "database", "sut.db");
            // The true flag lets the copy replace whatever Write left at that path.
            File.Copy(_fixture.NewDb(), db, true);
            // The executable is stored with the apps-folder variable; after migration the tool is
            // expected under application/apps.
            AddFreeStyleProject(db, "fs1", "fsdata", @"%GARDENOR_APPS_DIR%\tool\run.exe");
            GTWorkerTests.Write(_root, "configuration", "projects", "fs1", "start.bat");
            GTWorkerTests.Write(_root, "configuration", "units", "_Images", "u.png");
            GTWorkerTests.Write(_root, "configuration", "projects", "_Images", "p.png");
            GTWorkerTests.Write(_root, "data", "fsdata", "d.txt");
            GTWorkerTests.Write(_root, "apps", "tool", "run.exe");
            // Collects the paths the structure migration failed to delete; the test expects it to
            // stay empty.
            var couldNotDelete = new List<string>();

            // The update wizard's DoNewLayout
            Assert.True(GTNewLayoutWorker.DoMigrateTargetStructure(_root, couldNotDelete));
            GTNewLayoutWorker.DoMigrateFreeStyleProjects(_root);

            Assert.Empty(couldNotDelete);
            Assert.False(Directory.Exists(Path.Combine(_root, "data")));
            Assert.False(Directory.Exists(Path.Combine(_root, "apps")));
            Assert.True(File.Exists(Path.Combine(_root, "parametric", "configuration", "projects", "fs1", "start.bat")));
            Assert.True(File.Exists(Path.Combine(_root, "parametric", "data", "fsdata", "d.txt")));
            // The database stays in the top-level configuration folder while the rest of
            // configuration moves under parametric; the next assertion checks that no copy is left
            // there.
            Assert.True(File.Exists(Path.Combine(_root, "configuration", "database", "sut.db")));
            Assert.False(Directory.Exists(Path.Combine(_root, "parametric", "configuration", "database")));
            // The _Images folders of units and projects are merged into one top-level
            // configuration/_Images.
            Assert.True(File.Exists(Path.Combine(_root, "configuration", "_Images", "u.png")));
            Assert.True(File.Exists(Path.Combine(_root, "configuration", "_Images", "p.png")));
            Assert.True(File.Exists(Path.Combine(_root, "application", "configuration", "projects", "fs1", "start.bat")));
            Assert.True(File.Exists(Path.Combine(_root, "application", "data", "fsdata", "d.txt")));
            Assert.True(File.Exists(Path.Combine(_root, "application", "apps", "tool", "run.exe")));

            // A second run finds the database already at the top and reports no migration
            Assert.False(GTNewLayoutWorker.DoMigrateTargetStructure(_root, couldNotDelete));
        }

        [Fact]
        public void BatchFileInAnAnsiCodePageKeepsItsBytesWhenItsPathsAreRewritten()
        {
            var bat = GTWorkerTests.Write(_root, "parametric", "start.bat");
            // Latin1 writes ß as one byte, while UTF-8 would need two, so comparing raw bytes
            // catches any re-encoding of the file.
            File.WriteAllBytes(bat, System.Text.Encoding.Latin1.GetBytes("copy %GARDENOR_ROOT_DIR%\\data\\Maße.txt\r\n"));

            // The update wizard's migration of a stage older than 9.0.0.1
            GTNewLayoutWorker.DoCompleteMigration(_root);

            // Only the path changes, data becoming parametric\data; the rest of the line,
            // including the line ending, must match byte for byte.
            Assert.Equal(System.Text.Encoding.Latin1.GetBytes("copy %GARDENOR_ROOT_DIR%\\parametric\\data\\Maße.txt\r\n"), File.ReadAllBytes(bat));
        }

        /// <summary>
        /// Inserts one TblFreeStyleProject row through the keyed connection string, using the
        /// folder name for both ProjectName and DisplayName.
        /// </summary>
        private static void AddFreeStyleProject(string db, string projectDir, string dataDir, string executable)
        {
            using var connection = new SqliteConnection(SutDbFixture.ConnectionString(db));
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = "INSERT INTO TblFreeStyleProject (ProjectName, DisplayName, ProjectDir, DataDir, Executable) VALUES ($name, $name, $projectDir, $dataDir, $executable);";
            command.Parameters.AddWithValue("$name", projectDir);
            command.Parameters.AddWithValue("$projectDir", projectDir);
            command.Parameters.AddWithValue("$dataDir", dataDir);
            command.Parameters.AddWithValue("$executable", executable);
            command.ExecuteNonQuery();
        }
    }
}
