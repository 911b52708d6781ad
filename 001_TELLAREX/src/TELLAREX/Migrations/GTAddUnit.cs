/*
 * Creates two tables: TblUnit holds a name, comment, config path, lock flag and a nullable
 * IntSysEnvId, and each TblUnitAccess row pairs an IntUnitId with an IntAccessId and a
 * TxtAccessType string. TblSYSTEMENV itself is left unchanged.
 */
using System;
using FluentMigrator;
using TELLAREX.Migrations;

namespace TELLAREX.Migrations
{
    [GTMigration("lsu", "6.0.1.0", 14, TransactionBehavior.Default)]
    public class GTAddUnit : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys()
        {
            //add table
            Create.Table("TblUnit")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                 .WithColumn("TxtUnitName").AsFixedLengthString(5000).Nullable()
                 .WithColumn("TxtComment").AsFixedLengthString(5000).Nullable()
                 .WithColumn("TxtConfigPath").AsFixedLengthString(5000).Nullable()
                 .WithColumn("BlnLocked").AsInt16().WithDefaultValue(0)
                .WithColumn("IntSysEnvId").AsInt64().Nullable();

            // Links are stored only as nullable numbers with no foreign key declared, so an
            // IntUnitId need not match a TblUnit row. BlnLocked defaults to 0 in both tables when
            // an insert omits it.
            Create.Table("TblUnitAccess")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                 .WithColumn("IntUnitId").AsInt64().Nullable()
                 .WithColumn("IntAccessId").AsInt64().Nullable()
                 .WithColumn("TxtAccessType").AsFixedLengthString(255).Nullable()
                 .WithColumn("BlnLocked").AsInt16().WithDefaultValue(0);

        }
    }
}
