/*
 * Creates three AutoCAD tables: projects, per-project parameters and system-level settings. It
 * then seeds two AutoCAD project groups and adds one column each to the Inventor project table and
 * the Inventor system table. FluentMigrator runs the Create, Execute and Alter expressions in the
 * order they are declared in Up.
 */
using FluentMigrator;
using TELLAREX.DbData;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.2.0", 78, TransactionBehavior.Default)]
    public class GTAddAutoCad : GTNoBackMigration
    {
        public override void Up()
        {
            // The columns match TblSolidWorksProject as the other migrations here extend it. Text
            // fields are nullable 5000-char fixed-length strings. Flags are required Int16 columns
            // with defaults, so inserts that omit them still succeed. SortPos starts at 100 and
            // Version at 1.
            Create.Table("TblAutoCadProject")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("Name").AsFixedLengthString(5000).Nullable()
                .WithColumn("DisplayName").AsFixedLengthString(5000).Nullable()
                .WithColumn("Comment").AsFixedLengthString(5000).Nullable()
                .WithColumn("SortPos").AsInt16().NotNullable().WithDefaultValue(100)
                .WithColumn("ProjectImage").AsFixedLengthString(5000).Nullable()
                .WithColumn("ProjectDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Version").AsInt16().NotNullable().WithDefaultValue(1)
                .WithColumn("InstallDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Hidden").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("Locked").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UseGroups").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("DataDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("AppId").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("StartupFolder").AsFixedLengthString(5000).Nullable()
                .WithColumn("SyncBeforeProjectStart").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UseExternStart").AsInt16().Nullable()
                .WithColumn("ExternStartCmd").AsFixedLengthString(5000).Nullable()
                .WithColumn("ExternStartCmdArgs").AsFixedLengthString(5000).Nullable();

            // Holds Param/ParamValue rows per project. ProjectId is a nullable Int64 with no
            // foreign key declared, so the database does not tie a row to an existing
            // TblAutoCadProject Id.
            Create.Table("TblAutoCadProjectEnvAdd")
                .WithColumn("ProjectEnvAddId").AsInt64().PrimaryKey().Identity()
                .WithColumn("ProjectId").AsInt64().Nullable()
                .WithColumn("Param").AsFixedLengthString(5000).Nullable()
                .WithColumn("ParamValue").AsFixedLengthString(5000).Nullable();

            // SystemEnvId is required, so every settings row must name a system environment.
            // EnableStopBatches and SyncBeforeProjectStart default to the UseSystemEnv member of
            // their enums, cast to int so the stored default is the number.
            Create.Table("TblSYSTEMACAD")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("SystemEnvId").AsInt64().NotNullable()
                .WithColumn("InstallDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("UserConfigDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("StartupFolder").AsFixedLengthString(5000).Nullable()
                .WithColumn("EnableStopBatches").AsInt16().NotNullable().WithDefaultValue((int)EnableStopBatches.UseSystemEnv)
                .WithColumn("SyncBeforeProjectStart").AsInt16().NotNullable().WithDefaultValue((int)BelneVanBeforeOpenProject.UseSystemEnv)
                .WithColumn("Data").AsFixedLengthString(5000).Nullable()
                .WithColumn("DefaultLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("MaxLicBorrowDuration").AsInt32().Nullable()
                .WithColumn("FilterLang").AsInt16().NotNullable().WithDefaultValue(2);

            // Both Pos and GroupType come from the GTProjectGrouping value and are formatted
            // straight into the SQL text. Nothing here checks for an existing row with the same
            // GroupType.
            Execute.Sql(string.Format("Insert INTO TblCustomProjectGroup (Name, Pos, GroupType) Values('AutoCAD Architecture', {0}, {1})", GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.AutoCadArchitecture), (short)GTProjectGrouping.AutoCadArchitecture));
            Execute.Sql(string.Format("Insert INTO TblCustomProjectGroup (Name, Pos, GroupType) Values('AutoCAD Mechanical', {0}, {1})", GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.AutoCadMechanical), (short)GTProjectGrouping.AutoCadMechanical));
            // NotNullable with default 0, so existing Inventor project rows receive a value when
            // the column is added.
            Alter.Table("TblInventorProject").AddColumn("UseReadOnlyMode").AsInt16().NotNullable()
                .WithDefaultValue(0);
            // Existing system rows start at CanSelectMode.Disabled, stored as its int value.
            Alter.Table("TblSYSTEMINV").AddColumn("CanSelectMode").AsInt16().NotNullable().WithDefaultValue((int)CanSelectMode.Disabled);
        }
    }
}
