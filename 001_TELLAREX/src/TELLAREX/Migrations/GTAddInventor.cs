/*
 * Creates two tables and extends a third. TblInventorProject holds per-project settings such as
 * paths, start commands and Int16 flags. TblInventorProjectEnvAdd holds Param/ParamValue pairs
 * tied to a project by ProjectId. Inv-prefixed columns are then added to the existing
 * TblSYSTEMENV. Up only declares these changes through FluentMigrator builders, and the runner
 * turns them into DDL and applies them in the order written.
 */
using System;
using FluentMigrator;
using FluentMigrator.Expressions;
using FluentMigrator.Runner.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Add new Inventor Project table and Enviroment add
    /// </summary>
    [GTMigration("xyz", "9.0.2.0", 74, TransactionBehavior.Default)]
    public class GTAddInventor : GTNoBackMigration
    {
        /// <summary>
        /// FluentMigrator calls Up when this migration is applied, and it is the only override in
        /// the class.
        /// </summary>
        public override void Up()
        {
            // Id is a 64-bit identity, so the database assigns it on insert. Text columns are
            // fixed-length 5000, which providers map to CHAR/NCHAR, so stored values come back
            // padded with trailing spaces. The defaults on the NotNullable Int16 columns let an
            // insert leave them out: SortPos 105, Version 1, Pdm 2 and the rest 0.
            Create.Table("TblInventorProject")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("Name").AsFixedLengthString(5000).Nullable()
                .WithColumn("DisplayName").AsFixedLengthString(5000).Nullable()
                .WithColumn("Comment").AsFixedLengthString(5000).Nullable()
                .WithColumn("SortPos").AsInt16().NotNullable().WithDefaultValue(105)
                .WithColumn("ProjectImage").AsFixedLengthString(5000).Nullable()
                .WithColumn("ProjectDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Version").AsInt16().NotNullable().WithDefaultValue(1)
                .WithColumn("InstallDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Hidden").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("Locked").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UseGroups").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("Lang").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UseExternStart").AsInt16().Nullable()
                .WithColumn("ExternStartCmd").AsFixedLengthString(5000).Nullable()
                .WithColumn("ExternStartCmdArgs").AsFixedLengthString(5000).Nullable()
                .WithColumn("StartupFolder").AsFixedLengthString(5000).Nullable()
                .WithColumn("DataDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("FilterLang").AsInt16().Nullable()
                .WithColumn("SyncBeforeProjectStart").AsInt16().Nullable()
                .WithColumn("Pdm").AsInt16().NotNullable().WithDefaultValue(2)
                ;
            // Each row is one Param/ParamValue pair. ProjectId has the Int64 type of
            // TblInventorProject.Id, but no foreign key is declared, so the database does not
            // check that the project exists.
            Create.Table("TblInventorProjectEnvAdd")
                .WithColumn("ProjectEnvAddId").AsInt64().PrimaryKey().Identity()
                .WithColumn("ProjectId").AsInt64().Nullable()
                .WithColumn("Param").AsFixedLengthString(5000).Nullable()
                .WithColumn("ParamValue").AsFixedLengthString(5000).Nullable()
                ;
            // InvLang is the only NotNullable column in this chain, and its default of 0 is what
            // lets it be added while TblSYSTEMENV already holds rows. The other columns stay null
            // in those rows.
            Alter.Table("TblSYSTEMENV")
                .AddColumn("InvInstallDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("InvLang").AsInt16().NotNullable().WithDefaultValue(0)
                .AddColumn("InvUserConfigDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("InvStartupFolder").AsFixedLengthString(5000).Nullable()
                .AddColumn("InvEnableStopBatches").AsInt16().Nullable()
                .AddColumn("InvSyncBeforeProjectStart").AsInt16().Nullable()
                .AddColumn("Invdata").AsFixedLengthString(5000).Nullable()
                .AddColumn("InvUserApplConfig").AsFixedLengthString(5000).Nullable()
                .AddColumn("InvUserCustomFile").AsFixedLengthString(5000).Nullable()
                .AddColumn("DelInvApplConfig").AsInt16().Nullable()
                .AddColumn("DelInvCustomFile").AsInt16().Nullable()
                .AddColumn("CopyInvApplConfig").AsInt16().Nullable()
                .AddColumn("CopyInvCustomFile").AsInt16().Nullable();
        }
    }
}
