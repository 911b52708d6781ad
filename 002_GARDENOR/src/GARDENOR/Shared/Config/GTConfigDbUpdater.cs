/*
 * Opens the SQLite config database with a fixed password and checks that its VersionInfo table has
 * rows. If the read fails or the table is empty, the file is replaced by the embedded template and
 * encrypted. Every run then decrypts the file, runs the FluentMigrator migrations from one
 * namespace, and encrypts it again. The order matters because the migrator's connection string
 * carries no password, so it can only open the file while it is decrypted.
 */
using Microsoft.Data.Sqlite;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using NLog;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using GARDENOR.Shared.Config.Migrations;
using GARDENOR.Properties;
using System;
using Shared.Util;
using TELLAREX.Worker;

namespace GARDENOR.Shared.Config
{
	public static class GTConfigDbUpdater
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		public static void DoWork(string db)
		{
			var _connectionString = "Data Source=" + GTFileUtil.NormalizePath(db) + ";Pooling=False;Password=DB_PASSWORD_PLACEHOLDER;";

			using (var connection = new SqliteConnection(_connectionString))
			{
				connection.Open();
				// A failed read or an empty VersionInfo both count as "no migration table", so the
				// existing file is thrown away and rebuilt from the template.
				if (!CheckMigrationTable(connection)) CreateNewDb(db);
				DoDbMigrations(db);
            }
		}

		private static bool CheckMigrationTable(SqliteConnection connection)
		{
			var _transaction = connection.BeginTransaction();

			try
			{
				var _cmd = new SqliteCommand("Select * FROM VersionInfo;", connection, _transaction);
				using (var _reader = _cmd.ExecuteReader())
				{
					// The transaction only wraps a read, so committing before HasRows is inspected
					// leaves the reader's result unchanged.
					_transaction.Commit();
					return _reader.HasRows;
				}
			}
			catch (Exception e)
			{
				Logger.Error(e);
				return false;
			} finally
			{
				// This closes the connection owned by DoWork, so DoWork's later steps open their
				// own connections instead of reusing it.
				connection.Close();
            }
		}

		private static void CreateNewDb(string db)
		{
			if (File.Exists(db))
			{
				// The old file is renamed and then deleted, leaving the path free for the
				// template.
				File.Move(db, db+".bak");
                File.Delete(db + ".bak");
			}

            Logger.Info("Create new config.db {0}.", db);
			// The template is written as plain bytes and then encrypted, so it matches the state
			// DoDbMigrations expects before it decrypts.
			File.WriteAllBytes(db, Resources.userConfig);
			EncryptDb(db);
        }

		private static IServiceProvider CreateServices(string db)
		{
			return new ServiceCollection()
				.AddFluentMigratorCore()
				.ConfigureRunner(
					rb => rb
						.AddSQLite()
						.WithGlobalConnectionString("Data Source=" + db)
				)
				.AddSingleton<IMigrationSourceItem, GTDbWorker.GTMigrationSourceItem>()
				// The assembly holds TELLAREX's migrations of sut.db too: only config.db's are run.
				.Configure<TypeFilterOptions>(opt => opt.Namespace = typeof(GTNoBackMigration).Namespace)
				.Configure<RunnerOptions>(opt => opt.TransactionPerSession = true)
                .BuildServiceProvider(true);
		}

		private static void DecryptDb(string db)
		{
            var _connectionString = "Data Source=" + GTFileUtil.NormalizePath(db) + ";Pooling=False;Password=DB_PASSWORD_PLACEHOLDER;";
            var connection = new SqliteConnection(_connectionString);
			try
			{
				connection.Open();
				// An empty password removes the key and leaves the file unencrypted.
				connection.ChangePassword(string.Empty);
				connection.Close();
			}
			catch
			{
				connection.Close();
				throw;
			}
		}

		private static void DoDbMigrations(string db)
		{
			DecryptDb(db);
            var serviceProvider = CreateServices(db);
            using (var scope = serviceProvider.CreateScope())
            {
                try
                {
                    UpdateDatabase(scope.ServiceProvider);
                }
                finally
                {
                    // Runs in finally, so the file is encrypted again even when a migration
                    // throws.
                    EncryptDb(db);
                }
            }
		}

		private static void EncryptDb(string db)
		{
            var _connectionString = "Data Source=" + GTFileUtil.NormalizePath(db) + ";Pooling=False";
            var connection = new SqliteConnection(_connectionString);
            try
            {
                connection.Open();
                connection.ChangePassword("DB_PASSWORD_PLACEHOLDER");
                connection.Close();
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

		private static void UpdateDatabase(IServiceProvider serviceProvider)
		{
			var runner = serviceProvider.GetRequiredService<IMigrationRunner>();
			runner.MigrateUp();
		}
	}
}
