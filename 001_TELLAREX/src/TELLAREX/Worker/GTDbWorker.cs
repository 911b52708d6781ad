using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using App_CED.DApp.CoCreate.Enum;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using FluentMigrator.Runner.Processors.SQLite;
using GARDENOR.Shared.DB.Model;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Shared.DB.Enums;
using Shared.Enums.SUT;
using Shared.Extensions;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Util;
using TELLAREX.Migrations;
using TELLAREX.Shared.DB;
using TELLAREX.ViewModel.Controls;
using TELLAREX.ViewModel.Controls.Impl;
using TELLAREX.ViewModel.Wizard;
using Worker.CurrentDbLayout;

namespace TELLAREX.Worker;

/// <summary>
/// The jobs on a stage's database configuration\database\sut.db.
/// </summary>
public static class GTDbWorker
{
    private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(GTDbWorker).ToString());

    /// <summary>
    /// The placeholder key of the stage databases, the one GTDbSettingModifyer opens them with.
    /// </summary>
    private const string DbKey = "<db-password>";

    /// <summary>
    /// The update wizard's marker beside sut.db while it updates the stage.
    /// </summary>
    private const string LockFile = ".lock";

    /// <summary>
    /// GroupType of the roles (the right groups GTAddAccessGroups migrated, see GTMultipleChanges).
    /// </summary>
    private const int RoleGroupType = 2;

    /// <summary>
    /// AccessType of a group member, as GTAddAccessGroups gives the members it migrates.
    /// </summary>
    private const int MemberAccessType = 1;

    /// <summary>
    /// The EF migration (_110_0_2) after which TblPrjUnitAggregation is complete; _110_0_7 drops
    /// TblRoleProjectAssoc.
    /// </summary>
    private const string PrjUnitAggregationMigration = "110_0_2";

    /// <summary>
    /// True while the stage is being updated (the update wizard's .lock beside the database) or its
    /// database is held open by another program. With a message key, the user is told why the job
    /// can't go on.
    /// </summary>
    public static bool CheckDbLocked(string targetDir, string msgKey = "")
    {
        var db = GetDb(targetDir);
        var locked = File.Exists(Path.Combine(Path.GetDirectoryName(db), LockFile)) || File.Exists(db) && GTFileUtil.IsFileLocked(db);
        if (locked && !msgKey.IsEmpty())
        {
            Logger.Warn("Database {0} is locked", db);
            GTMessenger.Send(new GTAskUserMessage("Dialog_Database_inUse", msgKey, Path.GetFileName(targetDir), string.Empty));
        }

        return locked;
    }

    /// <summary>
    /// Brings a stage database up to date: TELLAREX's FluentMigrator migrations, then the EF Core
    /// migrations of SutEntities. A new database (newDb: the layout before version 1, as DeployEmptyDb
    /// builds it or STOOLS left it) takes the 2017 path, the one tag with a variant at each of
    /// versions 1, 49 and 56, at 56 the one "for newly created databases"; an existing stage database
    /// is past version 1 and takes Not_Base, at 56 the group type update "of existing databases".
    /// A keyed database is migrated decoded and keyed again, as GTConfigDbUpdater does with
    /// config.db: the migrations run over System.Data.SQLite, which reads no key.
    /// </summary>
    public static void DoWork(string db, bool newDb, bool encoded = true)
    {
        Logger.Info("Migrate database {0}", db);
        Decoded(db, encoded, () =>
        {
            DoDbMigrations(db, newDb ? "2017" : "Not_Base");
            DoEfMigrations("Data Source=" + db);
        });
    }

    /// <summary>
    /// The database of a new stage: the tables of the layout before version 1, made by the project's
    /// own creation code (no migration creates them from nothing), brought up to date, keyed, then
    /// given the default system environment and the licence server, sync server and telemetry the
    /// wizard asked for. A database the stage copy brought along is replaced, as GTConfigDbUpdater
    /// replaces config.db.
    /// </summary>
    public static void DeployEmptyDb(string targetDir, GTStoolsMigrationWizardViewModel viewModel, string version)
    {
        var db = GetDb(targetDir);
        Logger.Info("Deploy empty database {0} for version {1}", db, version);
        Directory.CreateDirectory(Path.GetDirectoryName(db));
        File.Delete(db);
        using (var scope = CreateServices(db, "2017").CreateScope())
        {
            scope.ServiceProvider.GetRequiredService<IMigrationRunner>().Up(new GTBaseTables());
        }

        DoWork(db, true, false);
        Rekey("Data Source=" + db, DbKey);
        GTDbSettingModifyer.CreateGlobalSystemEnv(db);
        GTDbSettingModifyer.SetLicenseServer(db, viewModel.LicenseServer);
        GTDbSettingModifyer.SetSyncServer(db, viewModel.SyncServer, viewModel.SyncServerName, viewModel.SyncInterval, viewModel.SyncDestination, viewModel.Autostart);
        SetTelemetry(viewModel.TelemetryActive, targetDir);
    }

    /// <summary>
    /// From 10.0.2.0 on, a system environment lists its sync servers in TblSYNCSERVERENVRELATION:
    /// each server not yet listed is added to every environment, the main server first.
    /// </summary>
    public static void UpdateSyncServer(string targetDir)
    {
        Run(GetDb(targetDir), c => Sql(c, @"INSERT INTO TblSYNCSERVERENVRELATION(Position, EnvId, SyncServerIntId, Active)
                SELECT ROW_NUMBER() OVER (PARTITION BY e.Id ORDER BY s.IsMain DESC, s.IntId) - 1, e.Id, s.IntId, IFNULL(s.Active, 0)
                FROM TblSYSTEMENV e, TblSYNCSERVER s
                WHERE NOT EXISTS (SELECT 1 FROM TblSYNCSERVERENVRELATION r WHERE r.EnvId = e.Id AND r.SyncServerIntId = s.IntId)").ExecuteNonQuery());
    }

    /// <summary>
    /// 11.0 drops the user and computer groups (EF migration _110_0_4): each becomes an access group
    /// of its GTGroupType with its users or computers as members and OldId keeping its id, the way
    /// GTAddAccessGroups migrated the right and project groups. Gives their names with the prefixes
    /// of their configuration files (UG_, CG_) for the caller to move those into units. A database
    /// past 11.0 has no such groups left.
    /// </summary>
    public static List<string> DoMigrateGroups(string targetDir)
    {
        return Run(GetDb(targetDir), c =>
        {
            var names = new List<string>();
            if (!TableExists(c, "TblUSERGROUP"))
            {
                return names;
            }

            names.AddRange(MigrateGroups(c, "SELECT IntUserGroupId, TxtUserGroupName, TxtComment, BlnLocked FROM TblUSERGROUP", GTGroupType.User,
                "SELECT $groupId, IntUserId, $access FROM TblUSER WHERE IntUserGroupId = $oldId").Select(x => "UG_" + x));
            names.AddRange(MigrateGroups(c, "SELECT IntComputerGroupId, TxtComputerGroupName, TxtComment, BlnLocked FROM TblCOMPUTERGROUP", GTGroupType.Computer,
                "SELECT $groupId, IntComputerId, $access FROM TblCOMPUTER WHERE IntComputerGroupId = $oldId").Select(x => "CG_" + x));
            return names;
        });
    }

    /// <summary>
    /// The roles' project access (TblRoleProjectAssoc, dropped by the EF migration _110_0_7) becomes
    /// role-to-project links in TblPrjUnitAggregation (made by _110_0_1 and _110_0_2). The update
    /// wizard calls this before DoWork, so the database is first brought that far.
    /// </summary>
    public static void DoMigrateProjectAccess(string targetDir)
    {
        var db = GetDb(targetDir);
        if (!Run(db, c => TableExists(c, "TblRoleProjectAssoc")))
        {
            return;
        }

        Decoded(db, true, () =>
        {
            DoDbMigrations(db, "Not_Base");
            using (var context = new SutEntities("Data Source=" + db))
            {
                if (!context.Database.GetAppliedMigrations().Any(x => x.EndsWith(PrjUnitAggregationMigration)))
                {
                    context.GetService<IMigrator>().Migrate(PrjUnitAggregationMigration);
                }

                context.Close();
            }
        });
        Run(db, c => Sql(c, @"INSERT INTO TblPrjUnitAggregation(AncestorId, AncestorType, ItemId, ItemType, Locked, PrjType)
                SELECT a.RoleId, g.GroupType, a.ProjectId, $itemType, a.BlnLocked, a.ProjectType FROM TblRoleProjectAssoc a JOIN TblAccessGroup g ON g.IntId = a.RoleId",
            ("$itemType", (int)GTAccessGroupType.Standard)).ExecuteNonQuery());
    }

    /// <summary>
    /// Telemetry is on unless the stage's status row of type Telemetry says otherwise.
    /// </summary>
    public static bool GetTelemetry(string targetDir)
    {
        return Run(GetDb(targetDir), c => Sql(c, "SELECT IntValue FROM TblGardenorStatus WHERE GardenorStatusType = $type", ("$type", (int)GTGardenorStatus.Telemetry)).ExecuteScalar()) is not long value || value != 0;
    }

    public static void SetTelemetry(bool active, string targetDir)
    {
        Run(GetDb(targetDir), c =>
        {
            (string, object)[] values = [("$type", (int)GTGardenorStatus.Telemetry), ("$value", active ? 1 : 0)];
            if (Sql(c, "UPDATE TblGardenorStatus SET IntValue = $value WHERE GardenorStatusType = $type", values).ExecuteNonQuery() == 0)
            {
                Sql(c, "INSERT INTO TblGardenorStatus(GardenorStatusType, IntValue) VALUES($type, $value)", values).ExecuteNonQuery();
            }
        });
    }

    /// <summary>
    /// The sync settings of the global system environment (Id 1), its main sync server and its
    /// licence server, as the synchronization wizards show them.
    /// </summary>
    public static void GetSyncAndLicServer(string targetDir, GTEditSynchronizationWizardViewModel viewModel)
    {
        Run(GetDb(targetDir), c =>
        {
            using (var reader = Sql(c, "SELECT SyncActive, Autostart, SyncInterval, SyncDestination FROM TblSYSTEMENV WHERE Id = 1").ExecuteReader())
            {
                if (reader.Read())
                {
                    viewModel.Active = (GTYesNo)reader.GetInt32(0);
                    viewModel.Autostart = (GTYesNo)reader.GetInt32(1);
                    viewModel.SyncInterval = reader.IsDBNull(2) ? 0 : reader.GetInt32(2);
                    viewModel.SyncDestination = Text(reader, 3);
                }
            }

            using (var reader = Sql(c, "SELECT TxtPath, TxtServername, Active, CheckSumValidate, SyncType, TxtComment, RestBase FROM TblSYNCSERVER WHERE IsMain = 1 ORDER BY IntId").ExecuteReader())
            {
                if (reader.Read())
                {
                    viewModel.SyncServer = Text(reader, 0) ?? string.Empty;
                    viewModel.SyncServerName = Text(reader, 1);
                    viewModel.ServerActive = reader.IsDBNull(2) ? GTYesNo.No : (GTYesNo)reader.GetInt32(2);
                    viewModel.ChecksumCheck = reader.IsDBNull(3) ? GTYesNo.No : (GTYesNo)reader.GetInt32(3);
                    viewModel.SyncType = reader.GetInt32(4);
                    viewModel.TxtComment = Text(reader, 5);
                    viewModel.GitServer = Text(reader, 6);
                }
            }

            using (var reader = Sql(c, "SELECT MainServers, Active FROM TblGARDENORLicServer WHERE SystemEnvId = 1 ORDER BY Id").ExecuteReader())
            {
                if (reader.Read())
                {
                    viewModel.LicenseServer = Text(reader, 0);
                    viewModel.LicenseServerActive = reader.IsDBNull(1) ? GTYesNo.No : (GTYesNo)reader.GetInt32(1);
                }
            }
        });
    }

    /// <summary>
    /// Stores what GetSyncAndLicServer reads; a stage without main sync server or licence server
    /// gets one.
    /// </summary>
    public static void SaveSyncAndLicServer(string targetDir, GTEditSynchronizationWizardViewModel viewModel)
    {
        Run(GetDb(targetDir), c =>
        {
            Sql(c, "UPDATE TblSYSTEMENV SET SyncActive = $active, Autostart = $autostart, SyncInterval = $interval, SyncDestination = $destination WHERE Id = 1",
                ("$active", (int)viewModel.Active), ("$autostart", (int)viewModel.Autostart), ("$interval", viewModel.SyncInterval), ("$destination", viewModel.SyncDestination)).ExecuteNonQuery();

            (string, object)[] server = [("$path", viewModel.SyncServer), ("$name", viewModel.SyncServerName), ("$active", (int)viewModel.ServerActive),
                ("$checkSum", (int)viewModel.ChecksumCheck), ("$syncType", viewModel.SyncType), ("$comment", viewModel.TxtComment)];
            if (Sql(c, "UPDATE TblSYNCSERVER SET TxtPath = $path, TxtServername = $name, Active = $active, CheckSumValidate = $checkSum, SyncType = $syncType, TxtComment = $comment WHERE IsMain = 1", server).ExecuteNonQuery() == 0)
            {
                Sql(c, "INSERT INTO TblSYNCSERVER(TxtPath, TxtServername, Active, CheckSumValidate, SyncType, TxtComment, IsMain) VALUES($path, $name, $active, $checkSum, $syncType, $comment, 1)", server).ExecuteNonQuery();
            }

            (string, object)[] licServer = [("$servers", viewModel.LicenseServer), ("$active", (int)viewModel.LicenseServerActive)];
            if (Sql(c, "UPDATE TblGARDENORLicServer SET MainServers = $servers, Active = $active WHERE SystemEnvId = 1", licServer).ExecuteNonQuery() == 0)
            {
                Sql(c, "INSERT INTO TblGARDENORLicServer(Comment, MainServers, SystemEnvId, Active) VALUES('Added automatically', $servers, 1, $active)", licServer).ExecuteNonQuery();
            }
        });
    }

    /// <summary>
    /// The stage's users, each with the role it is a member of (GroupId, 0 for none), and its roles.
    /// </summary>
    public static void GetUsersAndRightGroupsSyncAndLicServer(string targetDir, GTAddUserToGroupWizardViewModel viewModel)
    {
        Run(GetDb(targetDir), c =>
        {
            using (var reader = Sql(c, @"SELECT u.IntUserId, u.TxtUserName, (SELECT m.IntGroupId FROM TblAccessGroupMember m JOIN TblAccessGroup g ON g.IntId = m.IntGroupId
                    WHERE m.IntMemberId = u.IntUserId AND g.GroupType = $role ORDER BY m.IntId LIMIT 1) FROM TblUSER u ORDER BY u.TxtUserName", ("$role", RoleGroupType)).ExecuteReader())
            {
                while (reader.Read())
                {
                    viewModel.Users.Add(new GTAddUserToGroupWizardViewModel.GTSelectItem { Id = reader.GetInt64(0), Name = Text(reader, 1), GroupId = reader.IsDBNull(2) ? 0 : reader.GetInt64(2) });
                }
            }

            using (var reader = Sql(c, "SELECT IntId, TxtGroupName FROM TblAccessGroup WHERE GroupType = $role ORDER BY TxtGroupName", ("$role", RoleGroupType)).ExecuteReader())
            {
                while (reader.Read())
                {
                    viewModel.RightGroups.Add(new GTAddUserToGroupWizardViewModel.GTSelectItem { Id = reader.GetInt64(0), GroupId = reader.GetInt64(0), Name = Text(reader, 1) });
                }
            }
        });
    }

    /// <summary>
    /// Makes each selected user (Everyone is -1) a member of the selected role, once.
    /// </summary>
    public static void SaveUserToGroup(string targetDir, GTAddUserToGroupWizardViewModel viewModel)
    {
        Run(GetDb(targetDir), c =>
        {
            foreach (var user in viewModel.Users.Where(x => x.Selected))
            {
                Sql(c, @"INSERT INTO TblAccessGroupMember(IntGroupId, IntMemberId, AccessType) SELECT $group, $user, $access
                        WHERE NOT EXISTS (SELECT 1 FROM TblAccessGroupMember WHERE IntGroupId = $group AND IntMemberId = $user)",
                    ("$group", viewModel.SelectedRightGroup.Id), ("$user", user.Id), ("$access", MemberAccessType)).ExecuteNonQuery();
            }
        });
    }

    /// <summary>
    /// The Creo Elements/Direct settings of the global system environment: the values read from
    /// pexstart.bat (keys are the columns prefixed with Ced) and the wizard's own.
    /// </summary>
    public static void SetCedSystemEnvs(GTPexMigrationWizardViewModel model, string targetDir, Dictionary<string, string> systemEnvs)
    {
        var values = CedValues(model, systemEnvs.ToDictionary(x => x.Key.Substring("Ced".Length), x => (object)x.Value));
        Run(GetDb(targetDir), c => Sql(c, $"UPDATE TblSYSTEMCED SET {string.Join(", ", values.Keys.Select(x => $"{x} = ${x}"))} WHERE SystemEnvId = 1",
            values.Select(x => ("$" + x.Key, x.Value)).ToArray()).ExecuteNonQuery());
    }

    /// <summary>
    /// A Creo Elements/Direct modeling project named after the wizard's project (its folder too), of
    /// the given version, with the values read from pexstart.bat (keys are the columns).
    /// </summary>
    public static void CreateElementsDirectModeling(GTPexMigrationWizardViewModel model, int cedVersion, string targetDir, Dictionary<string, string> projectEnvs)
    {
        var values = CedValues(model, projectEnvs.ToDictionary(x => x.Key, x => (object)x.Value));
        values["Name"] = values["DisplayName"] = values["ProjectDir"] = model.ModelingProjectName;
        values["Version"] = cedVersion;
        values["Type"] = (int)GTCedType.Modeling;
        Run(GetDb(targetDir), c => Sql(c, $"INSERT INTO CEDProject({string.Join(", ", values.Keys)}) VALUES({string.Join(", ", values.Keys.Select(x => "$" + x))})",
            values.Select(x => ("$" + x.Key, x.Value)).ToArray()).ExecuteNonQuery());
    }

    /// <summary>
    /// Adds the environment variables to the Creo Elements/Direct project of that name.
    /// </summary>
    public static void SetCedProjectEnvsAdd(string projectName, string targetDir, Dictionary<string, string> projectAddEnvs)
    {
        Run(GetDb(targetDir), c =>
        {
            foreach (var env in projectAddEnvs)
            {
                Sql(c, "INSERT INTO CEDProjectEnvAdd(CedProjectId, Param, ParamValue) SELECT Id, $param, $value FROM CEDProject WHERE Name = $name",
                    ("$param", env.Key), ("$value", env.Value), ("$name", projectName)).ExecuteNonQuery();
            }
        });
    }

    /// <summary>
    /// A Creo project of the stage; the TxtCreoappid codes are GARDENOR's GTCreoAppId (Parametric,
    /// Direct, Simulate, Layout) and the TxtProePathId its GTProePathId (the item's Version).
    /// </summary>
    public static void CreateParametric(GTSelectedProjectItem project, string targetDir)
    {
        CreateCreoProject(project, project.DataDir, targetDir, "0");
    }

    public static void CreateParametric(GTSelectedProjectItem project, string dataDir, string targetDir)
    {
        CreateCreoProject(project, dataDir, targetDir, "0");
    }

    public static void CreateDirect(GTSelectedProjectItem project, string dataDir, string targetDir)
    {
        CreateCreoProject(project, dataDir, targetDir, "1");
    }

    public static void CreateSimulate(GTSelectedProjectItem project, string dataDir, string targetDir)
    {
        CreateCreoProject(project, dataDir, targetDir, "2");
    }

    public static void CreateLayout(GTSelectedProjectItem project, string dataDir, string targetDir)
    {
        CreateCreoProject(project, dataDir, targetDir, "3");
    }

    /// <summary>
    /// The names of the stage's Creo projects; none where the stage has no database.
    /// </summary>
    public static List<string> GetExistingProjectNames(string targetDir)
    {
        var db = GetDb(targetDir);
        if (!File.Exists(db))
        {
            return new List<string>();
        }

        return Run(db, c =>
        {
            var names = new List<string>();
            using var reader = Sql(c, "SELECT TxtProjectName FROM TblPROJECT ORDER BY TxtProjectName").ExecuteReader();
            while (reader.Read())
            {
                names.Add(Text(reader, 0));
            }

            return names;
        });
    }

    /// <summary>
    /// Runs the layout migration's statements on a stage database; a statement that doesn't fit it
    /// (a column the table lacks) is logged and skipped, the others are kept.
    /// </summary>
    public static void UpdateVariables(string db, List<string> statements)
    {
        Run(db, c =>
        {
            foreach (var statement in statements)
            {
                try
                {
                    Sql(c, statement).ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    Logger.Error("{0} {1}", statement, e.Message);
                }
            }
        });
    }

    /// <summary>
    /// Records a Gitea user the clients sign in with.
    /// </summary>
    public static void CreateGitUser(string userName, string comment, string password, string email, string targetDir)
    {
        Run(GetDb(targetDir), c => Sql(c, "INSERT INTO TblGitUser(UserName, Comment, Password, Email) VALUES($userName, $comment, $password, $email)",
            ("$userName", userName), ("$comment", comment), ("$password", password), ("$email", email)).ExecuteNonQuery());
    }

    public static void ClearGitUser(string targetDir)
    {
        Run(GetDb(targetDir), c => Sql(c, "DELETE FROM TblGitUser").ExecuteNonQuery());
    }

    /// <summary>
    /// Removes every sync server of the stage, with their places in the environments.
    /// </summary>
    public static void ClearSyncServer(string targetDir)
    {
        Run(GetDb(targetDir), c => Sql(c, "DELETE FROM TblSYNCSERVERENVRELATION; DELETE FROM TblSYNCSERVER;").ExecuteNonQuery());
    }

    /// <summary>
    /// The stage's Git server (its organisation's address) as its main sync server.
    /// </summary>
    public static void InsertGitServer(string targetDir, string url)
    {
        Run(GetDb(targetDir), c => Sql(c, "INSERT INTO TblSYNCSERVER(TxtComment, TxtPath, TxtServername, RestBase, CheckSumValidate, Active, IsMain) VALUES('Added automatically', $url, 'Git', $url, 0, 1, 1)",
            ("$url", url)).ExecuteNonQuery());
        UpdateSyncServer(targetDir);
    }

    /// <summary>
    /// Converts a STOOLS database (*.abs) into an SQLite database beside it (*.sqlite) for DoWork.
    /// </summary>
    public static void DoMigration(string file)
    {
        ConvertStoolsDb(file, Regex.Replace(file, "abs", "sqlite", RegexOptions.IgnoreCase));
    }

    /// <summary>
    /// MigrateSingleDb on a STOOLS database copied into the stage's database folder.
    /// </summary>
    public static void MigrateStoolsDb(string targetDir, string selectedDb, GTStoolsMigrationWizardViewModel model)
    {
        MigrateSingleDb(Path.GetDirectoryName(GetDb(targetDir)), selectedDb, model);
    }

    /// <summary>
    /// Converts the STOOLS database selectedDb of dbDir into &lt;name&gt;.db beside it, migrates it and
    /// gives it the wizard's licence and sync server.
    /// </summary>
    public static void MigrateSingleDb(string dbDir, string selectedDb, GTStoolsMigrationWizardViewModel model)
    {
        var db = Path.Combine(dbDir, selectedDb.Split('.')[0] + ".db");
        ConvertStoolsDb(Path.Combine(dbDir, selectedDb), db);
        DoWork(db, true);
        GTDbSettingModifyer.SetLicenseServer(db, model.LicenseServer);
        GTDbSettingModifyer.SetSyncServer(db, model.SyncServer, model.SyncServerName, model.SyncInterval, model.SyncDestination, model.Autostart);
    }

    /// <summary>
    /// Brings a decoded (unkeyed) sut.db to the newest FluentMigrator version with the migrations of
    /// TELLAREX.Migrations; the tag picks the variant where several share a version (1, 49, 56).
    /// </summary>
    public static void DoDbMigrations(string db, string tag)
    {
        Logger.Info("Migrate database {0} ({1})", db, tag);
        using (var scope = CreateServices(db, tag).CreateScope())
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
    /// STOOLS keeps its databases in its own file format (*.abs), which nothing here reads.
    /// </summary>
    private static void ConvertStoolsDb(string stoolsDb, string db)
    {
        throw new NotSupportedException($"{stoolsDb}: the STOOLS database format (*.abs) can't be read here, so it can't become {db}.");
    }

    private static void CreateCreoProject(GTSelectedProjectItem project, string dataDir, string targetDir, string creoAppId)
    {
        // The name its folder got from GTFileWorker.CreateProjectDirs.
        var name = project.TargetName.IsEmpty() ? project.SuggestedName : project.TargetName;
        name = name.IsEmpty() ? project.ProjectName : name;
        // The EF migrations rebuilt TblPROJECT without defaults: SortPos and SyncBeforeProjectStart
        // get GTRoleChanges' ones, the Creo install settings none (0).
        Run(GetDb(targetDir), c => Sql(c, @"INSERT INTO TblPROJECT(TxtProjectName, TxtApplprojectdir, TxtSutData, TxtComment, TxtCreoappid, TxtProePathId,
                SortPos, SyncBeforeProjectStart, InstallCreo, InstallMethod, InstallType) VALUES($name, $name, $dataDir, $comment, $creoAppId, $proePathId, 100, 2, 0, 0, 0)",
            ("$name", name), ("$dataDir", dataDir), ("$comment", project.TargetDisplayName.IsEmpty() ? project.DisplayName : project.TargetDisplayName),
            ("$creoAppId", creoAppId), ("$proePathId", project.Version.ToString())).ExecuteNonQuery());
    }

    /// <summary>
    /// The wizard's Creo Elements/Direct settings added to the given column values.
    /// </summary>
    private static Dictionary<string, object> CedValues(GTPexMigrationWizardViewModel model, Dictionary<string, object> values)
    {
        values["TsProDir"] = model.TsProDir;
        values["UseTsPro"] = (int)(model.UseTsPro ? GTYesNo.Yes : GTYesNo.No);
        values["SolidPowerParts"] = model.SolidPowerParts;
        values["UsePdm"] = (int)(model.UseModelManager ? GTYesNo.Yes : GTYesNo.No);
        values["WmdtProfile"] = model.WmdtProfile;
        values["WmdtDir"] = model.WmdtDir;
        values["WmdtDirCustom"] = model.WmdtDirCustom;
        values["WgmHome"] = model.WgmHome;
        return values;
    }

    /// <summary>
    /// Runs the job on the keyed database and commits, then releases the file (as in
    /// GTDbSettingModifyer, no pooled handle keeps it open).
    /// </summary>
    private static T Run<T>(string db, Func<SqliteConnection, T> job)
    {
        try
        {
            using var connection = new SqliteConnection($"Data Source={db};Mode=ReadWrite;Password={DbKey};");
            connection.Open();
            using var transaction = connection.BeginTransaction();
            var result = job(connection);
            transaction.Commit();
            return result;
        }
        finally
        {
            SqliteConnection.ClearAllPools();
        }
    }

    private static void Run(string db, Action<SqliteConnection> job)
    {
        Run(db, c =>
        {
            job(c);
            return 0;
        });
    }

    private static SqliteCommand Sql(SqliteConnection connection, string sql, params (string Name, object Value)[] values)
    {
        var command = connection.CreateCommand();
        command.CommandText = sql;
        foreach (var (name, value) in values)
        {
            command.Parameters.AddWithValue(name, value ?? DBNull.Value);
        }

        return command;
    }

    private static string Text(SqliteDataReader reader, int column)
    {
        return reader.IsDBNull(column) ? null : reader.GetString(column);
    }

    private static bool TableExists(SqliteConnection connection, string table)
    {
        return Sql(connection, "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = $table COLLATE NOCASE", ("$table", table)).ExecuteScalar() is long n && n > 0;
    }

    /// <summary>
    /// Moves the old groups the query gives (id, name, comment, locked) into TblAccessGroup;
    /// members gives the member rows of one group.
    /// </summary>
    private static List<string> MigrateGroups(SqliteConnection connection, string groups, GTGroupType type, string members)
    {
        var oldGroups = new List<GTGroup>();
        using (var reader = Sql(connection, groups).ExecuteReader())
        {
            while (reader.Read())
            {
                oldGroups.Add(new GTGroup
                {
                    IntGroupId = reader.GetInt64(0), TxtGroupName = Text(reader, 1), TxtComment = Text(reader, 2),
                    BlnLocked = reader.IsDBNull(3) ? null : reader.GetInt32(3)
                });
            }
        }

        foreach (var group in oldGroups)
        {
            var groupId = Sql(connection, "INSERT INTO TblAccessGroup(GroupType, TxtGroupName, TxtComment, BlnLocked, OldId) VALUES($type, $name, $comment, $locked, $oldId); SELECT last_insert_rowid();",
                ("$type", (int)type), ("$name", group.TxtGroupName), ("$comment", group.TxtComment), ("$locked", group.BlnLocked ?? 0), ("$oldId", group.IntGroupId)).ExecuteScalar();
            Sql(connection, "INSERT INTO TblAccessGroupMember(IntGroupId, IntMemberId, AccessType) " + members,
                ("$groupId", groupId), ("$access", MemberAccessType), ("$oldId", group.IntGroupId)).ExecuteNonQuery();
        }

        return oldGroups.Select(x => x.TxtGroupName).ToList();
    }

    /// <summary>
    /// Runs the job on a keyed database decoded, keying it again even when the job fails.
    /// </summary>
    private static void Decoded(string db, bool encoded, Action job)
    {
        if (encoded)
        {
            Rekey($"Data Source={db};Password={DbKey};", string.Empty);
        }

        try
        {
            job();
        }
        finally
        {
            if (encoded)
            {
                Rekey("Data Source=" + db, DbKey);
            }
        }
    }

    /// <summary>
    /// Keys the open database with password (SQLite3MC's rekey; an empty one removes the key).
    /// PRAGMA takes no parameters: quote() makes the literal from one.
    /// </summary>
    public static void ChangePassword(this SqliteConnection connection, string password)
    {
        using var command = connection.CreateCommand();
        command.CommandText = "SELECT quote($password);";
        command.Parameters.AddWithValue("$password", password);
        command.CommandText = $"PRAGMA rekey = {command.ExecuteScalar()};";
        command.Parameters.Clear();
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// Sets the key of the database the connection opens ('' removes it); DecodeDatabase.exe and
    /// EncodeDatabase.exe do the same from outside.
    /// </summary>
    internal static void Rekey(string connectionString, string key)
    {
        using (var connection = new SqliteConnection(connectionString))
        {
            connection.Open();
            connection.ChangePassword(key);
        }

        SqliteConnection.ClearAllPools();
    }

    private static string GetDb(string targetDir)
    {
        return Path.Combine(targetDir, "configuration", "database", "sut.db");
    }

    /// <summary>
    /// The tables of the layout before version 1, the one STOOLS databases come in, made by the
    /// project's own creation code: the version-1 migrations start from them.
    /// </summary>
    internal sealed class GTBaseTables : GTAbstractBaseCreation
    {
        public override void Up()
        {
            DoCreateCmpGrp();
            DoCreateComputer();
            DoCreatePrgGrpDetails();
            DoCreatePrj();
            DoCreatePrjDetailsCmp();
            DoCreatePrjDetailUsr();
            DoCreatePrjEnvAdd();
            DoCreatePrjGrp();
            DoCreatePrjRights();
            DoCreateSysEnv();
            DoCreateSysEnvAdd();
            DoCreateUsr();
            DoCreateUsrGrp();
        }
    }

    /// <summary>
    /// The classes of this assembly; where the WPF assemblies are missing (tests on Linux), the ones
    /// that load, among them every migration.
    /// </summary>
    public sealed class GTMigrationSourceItem : IMigrationSourceItem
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
