using FluentMigrator.Runner;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using TELLAREX.Worker;
using Xunit;

// The program's globals (command line, app states, Ioc) are one per process, so the test classes of
// both test projects (GARDENOR.Tests links this file) run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELLAREX.Tests
{
    /// <summary>
    /// A stage's sut.db at FluentMigrator version 88, keyed as the program opens it: the tables the
    /// version-1 migrations rebuild, made by their own creation code, then TELLAREX's migrations on
    /// the 2017 path (the one tag naming a variant at each of versions 1, 49 and 56).
    /// </summary>
    public sealed class SutDbFixture : IDisposable
    {
        /// <summary>
        /// The placeholder key GTDbSettingModifyer opens sut.db with.
        /// </summary>
        public const string Key = "<db-password>";

        private readonly string _dir = Path.Combine(Path.GetTempPath(), "sutdb-" + Guid.NewGuid().ToString("N"));
        private readonly string _version88;

        public SutDbFixture()
        {
            Directory.CreateDirectory(_dir);
            _version88 = Path.Combine(_dir, "sut.db");
            using (var scope = GTDbWorker.CreateServices(_version88, "2017").CreateScope())
            {
                scope.ServiceProvider.GetRequiredService<IMigrationRunner>().Up(new GTDbWorker.GTBaseTables());
            }
            GTDbWorker.DoDbMigrations(_version88, "2017");
            GTDbWorker.Rekey("Data Source=" + _version88, Key);
        }

        /// <summary>
        /// A copy of the version-88 database in a folder of its own.
        /// </summary>
        public string NewDb()
        {
            var db = Path.Combine(_dir, Guid.NewGuid().ToString("N"), "sut.db");
            Directory.CreateDirectory(Path.GetDirectoryName(db));
            File.Copy(_version88, db);
            return db;
        }

        public static string ConnectionString(string db) => $"Data Source={db};Password={Key};";

        public void Dispose()
        {
            SqliteConnection.ClearAllPools();
            Directory.Delete(_dir, true);
        }
    }
}
