/*
 * Tests of GTDbWorker's stage and database jobs on copies in temp folders. DeployedStageFixture
 * deploys one empty stage for the class through DeployEmptyDb with fixed wizard values, and
 * NewStage copies its sut.db into a fresh stage layout, so each test changes only its own copy.
 * SutDbFixture supplies databases that open through its connection string. Schema opens without
 * that string and is expected to throw on such a keyed file, while Scalar still reads VersionInfo;
 * the two together tell a keyed database from a plain one.
 */
using System.Diagnostics;
using Database.Model.Templates.System;
using FluentMigrator.Runner;
using GARDENOR.Shared.DApp.Generic;
using GARDENOR.Shared.DB.Model;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Shared.Enums.SUT;
using TELLAREX.ViewModel.Controls;
using TELLAREX.ViewModel.Controls.Impl;
using TELLAREX.ViewModel.Wizard;
using TELLAREX.Worker;
using Xunit;

namespace TELLAREX.Tests
{
    /// <summary>
    /// A stage made by GTDbWorker.DeployEmptyDb, as the create wizard leaves it; each test works on
    /// a copy.
    /// </summary>
    public sealed class DeployedStageFixture : IDisposable
    {
        /// <summary>
        /// Unique for each fixture; Dispose deletes the whole folder together with every stage made
        /// in it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "stage-" + Guid.NewGuid().ToString("N"));

        public DeployedStageFixture()
        {
            Stage = Path.Combine(_dir, "deployed");
            // The license server, sync server, interval and telemetry given here are what later
            // tests read back from the deployed stage.
            GTDbWorker.DeployEmptyDb(Stage, new GTStoolsMigrationWizardViewModel
            {
                LicenseServer = "7788@license", SyncServer = @"\\depot\caddepot", SyncInterval = 30, SyncDestination = @"C:\cadpool", TelemetryActive = false
            }, "11.1.0.5");
        }

        public string Stage { get; }

        /// <summary>
        /// Only the database file is copied, into configuration/database of a new GUID-named stage.
        /// </summary>
        public string NewStage()
        {
            var stage = Path.Combine(_dir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(stage, "configuration", "database"));
            File.Copy(Db(Stage), Db(stage));
            return stage;
        }

        public static string Db(string stage) => Path.Combine(stage, "configuration", "database", "sut.db");

        public void Dispose()
        {
            // Pooled connections keep database files open; clearing them lets the folder be
            // deleted.
            SqliteConnection.ClearAllPools();
            Directory.Delete(_dir, true);
        }
    }

    /// <summary>
    /// GTDbWorker's jobs as the wizards call them, on stages in temp folders.
    /// </summary>
    public class GTDbWorkerTests : IClassFixture<DeployedStageFixture>, IClassFixture<SutDbFixture>
    {
        private readonly DeployedStageFixture _deployed;
        private readonly SutDbFixture _version88;

        public GTDbWorkerTests(DeployedStageFixture deployed, SutDbFixture version88)
        {
            _deployed = deployed;
            _version88 = version88;
        }

        [Fact]
        public void DoWorkBringsTheOldestDatabaseToSutEntitiesAndAgainChangesNothing()
        {
            var db = Path.Combine(_deployed.NewStage(), "old.db");
            // A service scope built with "2017" gives a runner that lays down only GTBaseTables,
            // the oldest schema the test starts from.
            using (var scope = GTDbWorker.CreateServices(db, "2017").CreateScope())
            {
                scope.ServiceProvider.GetRequiredService<IMigrationRunner>().Up(new GTDbWorker.GTBaseTables());
            }

            // The first run migrates with the first flag set; the second run, with it clear, must
            // leave the schema list unchanged.
            GTDbWorker.DoWork(db, true, false);
            var migrated = Schema(db);
            GTDbWorker.DoWork(db, false, false);

            Assert.Equal(migrated, Schema(db));
            // Opened with a plain Data Source, which works because Schema could already read this
            // file after DoWork with the last flag false.
            using var context = new SutEntities("Data Source=" + db);
            Assert.Empty(context.Database.GetPendingMigrations());
            foreach (var entity in context.Model.GetEntityTypes())
            {
                // Every column EF maps must exist, checked as lowered table.column names in the
                // schema list.
                Assert.All(entity.GetProperties(), p => Assert.Contains($"{entity.GetTableName()}.{p.GetColumnName()}".ToLower(), migrated));
            }

        }

        [Fact]
        public void DoWorkUpdatesAKeyedStageDatabaseAndKeysItAgain()
        {
            var db = _version88.NewDb();

            // With the last flag true, the updated database is expected keyed again: the fixture's
            // string opens it and Schema does not.
            GTDbWorker.DoWork(db, false, true);

            using var context = new SutEntities(SutDbFixture.ConnectionString(db));
            Assert.Empty(context.Database.GetPendingMigrations());
            Assert.Throws<SqliteException>(() => Schema(db));
        }

        [Fact]
        public void DoWorkThatFailsLeavesTheDatabaseKeyed()
        {
            var db = _version88.NewDb();
            // Dropping a table the update works on makes DoWork throw.
            Execute(db, "DROP TABLE TblSYSTEMCREO");

            Assert.Throws<SqliteException>(() => GTDbWorker.DoWork(db, false, true));

            Assert.Throws<SqliteException>(() => Schema(db));
            // The file is still keyed after the failure, yet readable through the fixture's
            // string.
            Assert.NotNull(Scalar(db, "SELECT MAX(Version) FROM VersionInfo"));
        }

        [Fact]
        public void DeployEmptyDbGivesAStageTheWizardsReadAndDoWorkAccepts()
        {
            var model = new GTEditSynchronizationWizardViewModel();
            GTDbWorker.GetSyncAndLicServer(_deployed.Stage, model);

            // The server name is the host part of the UNC path: \\depot\caddepot gives depot.
            Assert.Equal((@"\\depot\caddepot", "depot", 30, "7788@license"), (model.SyncServer, model.SyncServerName, model.SyncInterval, model.LicenseServer));
            Assert.False(GTDbWorker.GetTelemetry(_deployed.Stage));
            Assert.Empty(GTDbWorker.GetExistingProjectNames(_deployed.Stage));
            var stage = _deployed.NewStage();
            GTDbWorker.DoWork(DeployedStageFixture.Db(stage), false, true);
            // After DoWork the deployed stage holds exactly one system environment row.
            Assert.Equal(1L, Scalar(DeployedStageFixture.Db(stage), "SELECT COUNT(*) FROM TblSYSTEMENV"));
        }

        [Fact]
        public void SyncAndLicServerReadBackAsSaved()
        {
            var stage = _deployed.NewStage();
            var saved = new GTEditSynchronizationWizardViewModel
            {
                Active = GTYesNo.No, Autostart = GTYesNo.Yes, SyncInterval = 60, SyncDestination = @"D:\pool", SyncServer = @"\\other\caddepot",
                ServerActive = GTYesNo.Yes, ChecksumCheck = GTYesNo.Yes, SyncType = 1, TxtComment = "main", LicenseServer = "27000@lic", LicenseServerActive = GTYesNo.Yes
            };

            GTDbWorker.SaveSyncAndLicServer(stage, saved);
            var read = new GTEditSynchronizationWizardViewModel();
            GTDbWorker.GetSyncAndLicServer(stage, read);

            // The values are compared in two tuples of six, covering all that was saved.
            Assert.Equal((saved.Active, saved.Autostart, saved.SyncInterval, saved.SyncDestination, saved.SyncServer, saved.SyncServerName),
                (read.Active, read.Autostart, read.SyncInterval, read.SyncDestination, read.SyncServer, read.SyncServerName));
            Assert.Equal((saved.ServerActive, saved.ChecksumCheck, saved.SyncType, saved.TxtComment, saved.LicenseServer, saved.LicenseServerActive),
                (read.ServerActive, read.ChecksumCheck, read.SyncType, read.TxtComment, read.LicenseServer, read.LicenseServerActive));
        }

        [Fact]
        public void TelemetryReadsBackAsSet()
        {
            var stage = _deployed.NewStage();

            GTDbWorker.SetTelemetry(true, stage);

            Assert.True(GTDbWorker.GetTelemetry(stage));
        }

        [Fact]
        public void ModifyWizardShowsTheStoredTelemetryOfTheChosenStage()
        {
            var stage = _deployed.NewStage();
            var model = new GTEditSynchronizationWizardViewModel { CadPoolPath = Path.GetDirectoryName(stage), TelemetryActive = true };

            // The stage is picked as the wizard lists it, folder name then version; the true set
            // above must be replaced by the stored false.
            model.FetchSynchronization(Path.GetFileName(stage) + " | Version 11.1.0.5");

            Assert.False(model.TelemetryActive);
        }

        [Fact]
        public void SavedUserReadsBackInItsRole()
        {
            var stage = _deployed.NewStage();
            // anna is a user with no group yet; Admins is an access group of GroupType 2.
            Execute(DeployedStageFixture.Db(stage), "INSERT INTO TblUSER(TxtUserName) VALUES('anna'); INSERT INTO TblAccessGroup(GroupType, TxtGroupName) VALUES(2, 'Admins')");
            var model = new GTAddUserToGroupWizardViewModel();
            GTDbWorker.GetUsersAndRightGroupsSyncAndLicServer(stage, model);
            model.Users.Single(x => x.Name == "anna").Selected = true;
            model.SelectedRightGroup = model.RightGroups.Single(x => x.Name == "Admins");

            GTDbWorker.SaveUserToGroup(stage, model);
            // Saved twice, to show that a repeated save adds no second membership.
            GTDbWorker.SaveUserToGroup(stage, model);
            var read = new GTAddUserToGroupWizardViewModel();
            GTDbWorker.GetUsersAndRightGroupsSyncAndLicServer(stage, read);

            Assert.Equal(model.SelectedRightGroup.Id, read.Users.Single(x => x.Name == "anna").GroupId);
            // Only rows with a positive member id are counted; one means anna alone, listed once.
            Assert.Equal(1L, Scalar(DeployedStageFixture.Db(stage), "SELECT COUNT(*) FROM TblAccessGroupMember WHERE IntMemberId > 0"));
        }

        [Fact]
        public void CedEnvironmentValuesReadBackAsSet()
        {
            var stage = _deployed.NewStage();
            var model = new GTPexMigrationWizardViewModel { ModelingProjectName = "modeling", TsProDir = @"C:\tspro", UseTsPro = true, WgmHome = @"C:\wgm" };

            // "0" for CedAllowInteraction is expected to read back as No; UseTsPro comes from the
            // model.
            GTDbWorker.SetCedSystemEnvs(model, stage, new Dictionary<string, string> { { "CedLicenseServer", "7000@ced" }, { "CedAllowInteraction", "0" } });
            // Creates the CED project named by the model, at version 8, with the given corp dir
            // and the model's wgm home.
            GTDbWorker.CreateElementsDirectModeling(model, 8, stage, new Dictionary<string, string> { { "LicServer", "7000@ced" }, { "CorpDir", "pex" } });
            GTDbWorker.SetCedProjectEnvsAdd("modeling", stage, new Dictionary<string, string> { { "POWERXTMP", @"C:\tmp" } });

            using var context = new SutEntities(SutDbFixture.ConnectionString(DeployedStageFixture.Db(stage)));
            var env = context.TblCedSystemEnv.Single();
            Assert.Equal(("7000@ced", GTYesNo.No, @"C:\tspro", GTYesNo.Yes), (env.LicenseServer, env.AllowInteraction, env.TsProDir, env.UseTsPro));
            var project = context.TblCedProject.Single();
            Assert.Equal(("modeling", 8, "pex", @"C:\wgm"), (project.Name, project.Version, project.CorpDir, project.WgmHome));
            var add = context.TblCedProjectEnvAdd.Single();
            // The env add row is tied by its id to the project created just before.
            Assert.Equal((project.Id, "POWERXTMP", @"C:\tmp"), (add.CedProjectId.Value, add.Param, add.ParamValue));
        }

        /// <summary>
        /// The three cases are: nothing held, a .lock file in the database folder, and the database
        /// opened with FileShare.None.
        /// </summary>
        [Theory]
        [InlineData("", false)]
        [InlineData("lock file", true)]
        [InlineData("open", true)]
        public void CheckDbLockedSeesTheUpdatesLockFileAndAnOpenDatabase(string hold, bool locked)
        {
            var stage = _deployed.NewStage();
            if (hold == "lock file")
            {
                File.Create(Path.Combine(stage, "configuration", "database", ".lock")).Dispose();
            }

            // using accepts null, so the cases without an open file dispose nothing.
            using var open = hold == "open" ? File.Open(DeployedStageFixture.Db(stage), FileMode.Open, FileAccess.ReadWrite, FileShare.None) : null;

            Assert.Equal(locked, GTDbWorker.CheckDbLocked(stage));
        }

        [Fact]
        public void CreatedParametricProjectIsListed()
        {
            var stage = _deployed.NewStage();
            // The second argument, "prod", is the name GetExistingProjectNames is expected to
            // list.
            var project = new GTSelectedProjectItem("Demo_creo7p", "prod", @"C:\depot\Demo_creo7p", new List<string>(), new List<string> { "prod_creo7" }, []) { IsChecked = true };

            GTDbWorker.CreateParametric(project, stage);

            Assert.Equal(["prod"], GTDbWorker.GetExistingProjectNames(stage));
            // The three columns are read from the TblPROJECT row the create left.
            Assert.Equal(("0", "12", "prod_creo7"), (Text(stage, "TxtCreoappid"), Text(stage, "TxtProePathId"), Text(stage, "TxtSutData")));
        }

        [Fact]
        public void GroupsAndProjectAccessMigrateBeforeDoWork()
        {
            var db = _version88.NewDb();
            var stage = Path.Combine(Path.GetDirectoryName(db), "stage");
            Directory.CreateDirectory(Path.Combine(stage, "configuration", "database"));
            // DoMigrateGroups works on a stage, so the database is first moved into a stage
            // layout.
            File.Move(db, DeployedStageFixture.Db(stage));
            db = DeployedStageFixture.Db(stage);
            // last_insert_rowid ties anna to the Design user group and ties the role association
            // to the Admins access group.
            Execute(db, @"INSERT INTO TblUSERGROUP(TxtUserGroupName) VALUES('Design'); INSERT INTO TblUSER(TxtUserName, IntUserGroupId) VALUES('anna', last_insert_rowid());
                INSERT INTO TblCOMPUTERGROUP(TxtComputerGroupName) VALUES('Lab'); INSERT INTO TblAccessGroup(GroupType, TxtGroupName) VALUES(2, 'Admins');
                INSERT INTO TblRoleProjectAssoc(RoleId, ProjectId, ProjectType, BlnLocked) VALUES(last_insert_rowid(), 5, 0, 1)");

            // The old user and computer groups come back with UG_ and CG_ prefixes, in that order.
            Assert.Equal(["UG_Design", "CG_Lab"], GTDbWorker.DoMigrateGroups(stage));
            GTDbWorker.DoMigrateProjectAccess(stage);
            GTDbWorker.DoWork(db, false, true);

            using var context = new SutEntities(SutDbFixture.ConnectionString(db));
            var design = context.TblAccessGroup.Single(x => x.TxtGroupName == "Design");
            Assert.Equal(context.TblUser.Single(x => x.TxtUserName == "anna").IntUserId, context.TblAccessGroupMembers.Single(x => x.IntGroupId == design.IntId).IntMemberId);
            var access = context.TblPrjUnitAggregation.Single();
            // The association's ProjectType 0 and BlnLocked 1 are expected to read back as Creo
            // and Yes.
            Assert.Equal((5L, GTYesNo.Yes, GTProjectType.Creo), (access.ItemId, access.Locked, access.PrjType));
            // A second run finds nothing left to migrate.
            Assert.Empty(GTDbWorker.DoMigrateGroups(stage));
        }

        [Fact]
        public void GitServerBecomesTheOnlySyncServerListedOnce()
        {
            var stage = _deployed.NewStage();

            GTDbWorker.ClearSyncServer(stage);
            GTDbWorker.InsertGitServer(stage, "http://git:3000/prod/");
            // After the clear, the git server insert and the update, exactly one relation row must
            // exist.
            GTDbWorker.UpdateSyncServer(stage);

            var model = new GTEditSynchronizationWizardViewModel();
            GTDbWorker.GetSyncAndLicServer(stage, model);
            Assert.Equal("http://git:3000/prod/", model.GitServer);
            Assert.Equal(1L, Scalar(DeployedStageFixture.Db(stage), "SELECT COUNT(*) FROM TblSYNCSERVERENVRELATION"));
        }

        [Fact]
        public void ClearGitUserRemovesTheCreatedUsers()
        {
            var stage = _deployed.NewStage();

            GTDbWorker.CreateGitUser("reader", "Created by TELLAREX", "secret", "reader@gardenor.local", stage);
            Assert.Equal("reader@gardenor.local", Scalar(DeployedStageFixture.Db(stage), "SELECT Email FROM TblGitUser"));
            GTDbWorker.ClearGitUser(stage);

            // Scalar returns SQLite integers as long, hence 0L.
            Assert.Equal(0L, Scalar(DeployedStageFixture.Db(stage), "SELECT COUNT(*) FROM TblGitUser"));
        }

        [Fact]
        public void UpdateVariablesSkipsAStatementTheDatabaseLacksAColumnFor()
        {
            var stage = _deployed.NewStage();

            // The first statement names a column TblSYSTEMENV lacks; it is skipped and the second
            // still runs.
            GTDbWorker.UpdateVariables(DeployedStageFixture.Db(stage), ["UPDATE TblSYSTEMENV SET Nothing = 1", "UPDATE TblSYSTEMENV SET SyncDestination = 'E:\\pool'"]);

            Assert.Equal(@"E:\pool", Scalar(DeployedStageFixture.Db(stage), "SELECT SyncDestination FROM TblSYSTEMENV"));
        }

        [Fact]
        public void DecodeAndEncodeDatabaseToolsTakeTheKeyOffAndPutItBack()
        {
            var db = _version88.NewDb();

            // The tools run as separate processes on the same file, one after the other.
            Tool("DecodeDatabase", db);
            Assert.Contains("tblproject.intprojectid", Schema(db));
            Tool("EncodeDatabase", db);

            Assert.Throws<SqliteException>(() => Schema(db));
            Assert.NotNull(Scalar(db, "SELECT MAX(Version) FROM VersionInfo"));
        }

        private static void Tool(string name, string db)
        {
            // Each tool is a dll beside the tests, run by the dotnet host with the database path
            // as its only argument.
            using var process = Process.Start("dotnet", [Path.Combine(AppContext.BaseDirectory, name + ".dll"), db]);
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        /// <summary>
        /// Tables, their columns (table.column, lowered) and the applied FluentMigrator versions of an
        /// unkeyed database.
        /// </summary>
        private static List<string> Schema(string db)
        {
            var schema = new List<string>();
            // Read-only and without the fixture's string, so a keyed file fails here with
            // SqliteException.
            using (var connection = new SqliteConnection("Data Source=" + db + ";Mode=ReadOnly"))
            {
                connection.Open();
                using var command = connection.CreateCommand();
                // The UNION ALL adds the applied migration versions, and ORDER BY 1 sorts
                // everything so that two reads compare as equal lists.
                command.CommandText = @"SELECT lower(m.name || '.' || p.name) FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table'
                    UNION ALL SELECT Version FROM VersionInfo ORDER BY 1";
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    schema.Add(reader.GetValue(0).ToString());
                }
            }

            // Released so that later copies, moves or deletes of the file are not blocked.
            SqliteConnection.ClearAllPools();
            return schema;
        }

        private static object Scalar(string db, string sql)
        {
            // Opened with the fixture's string, so Scalar reads files on which Schema throws.
            using var connection = new SqliteConnection(SutDbFixture.ConnectionString(db));
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            var value = command.ExecuteScalar();
            connection.Close();
            // Closing and clearing the pools release the file before the caller goes on.
            SqliteConnection.ClearAllPools();
            return value;
        }

        private static void Execute(string db, string sql)
        {
            // The SQL may hold several statements separated by semicolons, and all of them run.
            using var connection = new SqliteConnection(SutDbFixture.ConnectionString(db));
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
            connection.Close();
            SqliteConnection.ClearAllPools();
        }

        /// <summary>
        /// Reads one column of the first TblPROJECT row as text.
        /// </summary>
        private static string Text(string stage, string column) => (string)Scalar(DeployedStageFixture.Db(stage), $"SELECT {column} FROM TblPROJECT");
    }
}
