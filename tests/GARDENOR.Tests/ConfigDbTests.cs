/*
 * Runs GTConfigDbUpdater.DoWork against a real SQLite file in a fresh temporary folder per test.
 * The first run creates config.db, which then opens only with the key, and a second run keeps both
 * the settings and the migration history. A run that throws on a broken history still leaves the
 * settings readable. Execute opens its own unpooled connection for each statement, so the updater
 * and the cleanup find the file free.
 */
using GARDENOR.Shared.Config;
using Microsoft.Data.Sqlite;
using Xunit;

namespace GARDENOR.Tests
{
    /// <summary>
    /// The local config.db as GARDENOR's start brings it up to date.
    /// </summary>
    public class ConfigDbTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new Guid folder, because xUnit builds the class once per test,
        /// so no test sees another test's file.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "configdb-" + Guid.NewGuid().ToString("N"), "config.db");

        public ConfigDbTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_db));
        }

        public void Dispose()
        {
            // The delete is recursive, so it also removes any side files SQLite left next to
            // config.db.
            Directory.Delete(Path.GetDirectoryName(_db), true);
        }

        [Fact]
        public void ConfigDbIsMadeFromTheTemplateKeyedAndKeptOnTheNextStart()
        {
            GTConfigDbUpdater.DoWork(_db);
            Execute("Password=DB_PASSWORD_PLACEHOLDER", "INSERT INTO TblConfig(Key, Value) VALUES ('lang', 'de')");

            GTConfigDbUpdater.DoWork(_db);

            Assert.Equal("de", Execute("Password=DB_PASSWORD_PLACEHOLDER", "SELECT Value FROM TblConfig WHERE Key = 'lang'"));
            Assert.Equal(1L, Execute("Password=DB_PASSWORD_PLACEHOLDER", "SELECT MAX(Version) FROM VersionInfo"));
            // Without the key the file can't be read: even listing sqlite_master throws.
            Assert.Throws<SqliteException>(() => Execute("", "SELECT COUNT(*) FROM sqlite_master"));
        }

        [Fact]
        public void ConfigDbWhoseMigrationFailsIsKeyedAgainAndKeepsItsSettings()
        {
            // A file whose history misses the base migration although its tables exist: the migration fails
            Execute("Password=DB_PASSWORD_PLACEHOLDER", "CREATE TABLE VersionInfo(Version INTEGER NOT NULL, AppliedOn DATETIME, Description TEXT); INSERT INTO VersionInfo VALUES (0, NULL, NULL); CREATE TABLE TblConfig(Key TEXT, Value TEXT); INSERT INTO TblConfig VALUES ('lang', 'de')");

            // ThrowsAny accepts any exception type, so the test only requires that the run fails.
            Assert.ThrowsAny<Exception>(() => GTConfigDbUpdater.DoWork(_db));

            // The settings written before the failed run are still there, and the key still opens
            // the file.
            Assert.Equal("de", Execute("Password=DB_PASSWORD_PLACEHOLDER", "SELECT Value FROM TblConfig WHERE Key = 'lang'"));
        }

        private object Execute(string key, string sql)
        {
            // Pooling=False closes the file when the connection is disposed; a pooled connection
            // would keep it open and get in the way of the updater's next run and of the recursive
            // delete in Dispose.
            using var connection = new SqliteConnection($"Data Source={_db};Pooling=False;{key}");
            connection.Open();
            // ExecuteScalar gives the first column of the first row, or null for statements that
            // return no rows; SQLite integers come back as long, hence 1L above.
            return new SqliteCommand(sql, connection).ExecuteScalar();
        }
    }
}
