using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using FluentMigrator.Runner.Processors.SQLite;
using GARDENOR.Shared.DB.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using TELLAREX.Migrations;

namespace TELLAREX.Worker;

/// <summary>
/// The jobs on a stage's database configuration\database\sut.db.
/// </summary>
public static class GTDbWorker
{
    private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(GTDbWorker).ToString());

    /// <summary>
    /// Brings a decoded (unkeyed) sut.db to the newest FluentMigrator version with the migrations of
    /// TELLAREX.Migrations; the tag picks the variant where several share a version (1, 49, 56).
    /// </summary>
    public static void DoDbMigrations(string db, string tag)
    {
        Logger.Info("Migrate database {0} ({1})", db, tag);
        var serviceProvider = CreateServices(db, tag);
        using (var scope = serviceProvider.CreateScope())
        {
            scope.ServiceProvider.GetRequiredService<IMigrationRunner>().MigrateUp();
        }
    }

    /// <summary>
    /// Applies the EF Core migrations of SutEntities that the database lacks.
    /// </summary>
    public static void DoEfMigrations(string connectionString)
    {
        using (var context = new SutEntities(connectionString))
        {
            context.Database.Migrate();
            context.Close();
        }
    }

    /// <summary>
    /// The runner of GARDENOR's GTConfigDbUpdater, limited to TELLAREX's migrations (the assembly
    /// also holds GARDENOR's), on System.Data.SQLite: GTAddUserRightsMigration writes double-quoted
    /// string literals, which Microsoft.Data.Sqlite's SQLite refuses.
    /// </summary>
    public static IServiceProvider CreateServices(string db, string tag)
    {
        return new ServiceCollection()
            .AddFluentMigratorCore()
            .ConfigureRunner(
                rb => rb
                    .AddSQLite()
                    .WithGlobalConnectionString("Data Source=" + db)
            )
            .AddSingleton<IMigrationSourceItem, GTMigrationSourceItem>()
            .AddScoped<SQLiteDbFactory, GTSystemDataSQLiteDbFactory>()
            .Configure<TypeFilterOptions>(opt => opt.Namespace = typeof(GTAbstractBaseCreation).Namespace)
            .Configure<RunnerOptions>(opt =>
            {
                opt.TransactionPerSession = true;
                opt.Tags = new[] { tag };
            })
            .BuildServiceProvider(true);
    }

    /// <summary>
    /// The classes of this assembly; where the WPF assemblies are missing (tests on Linux), the ones
    /// that load, among them every migration.
    /// </summary>
    private sealed class GTMigrationSourceItem : IMigrationSourceItem
    {
        public IEnumerable<Type> MigrationTypeCandidates
        {
            get
            {
                try
                {
                    return typeof(GTAbstractBaseCreation).Assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    return e.Types.Where(t => t != null);
                }
            }
        }
    }

    private sealed class GTSystemDataSQLiteDbFactory : SQLiteDbFactory
    {
        public GTSystemDataSQLiteDbFactory(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        protected override DbProviderFactory CreateFactory() => System.Data.SQLite.SQLiteFactory.Instance;
    }
}
