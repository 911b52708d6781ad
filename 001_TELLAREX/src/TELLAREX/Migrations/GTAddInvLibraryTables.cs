/*
 * Adds project-file flag columns to TblSYSTEMINV and creates three Inventor library tables. The
 * three tables share the same UsageType, UsageId and OriginalId columns: UsageType defaults to 0,
 * UsageId defaults to 1, and OriginalId is a nullable Int64. Up runs the alter before the creates,
 * but no step reads what another one made. None of the new tables gets any rows here.
 */
using System;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds Inventor library tables
    /// </summary>
    [GTMigration("lpe", "10.0.1.0", 81)]
    public class GTAddInvLibraryTables : GTNoBackMigration
    {
        public override void Up()
        {
            // Both new flags are NOT NULL with default 2, and that value fills existing rows.
            Alter.Table("TblSYSTEMINV").AddColumn("DelPrjFile").AsInt16().NotNullable().WithDefaultValue(2)
                                                .AddColumn("CopyPrjFile").AsInt16().NotNullable().WithDefaultValue(2);


            // Here Id is the identity key rather than IntId. ProteinLibType and Active are NOT
            // NULL and default to 0.
            Create.Table("TblInvProteinLib")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("LibPath").AsFixedLengthString(5000).Nullable()
                .WithColumn("ProteinLibType").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("Active").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UsageType").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UsageId").AsInt16().NotNullable().WithDefaultValue(1)
                .WithColumn("OriginalId").AsInt64().Nullable();

            // PathType defaults to 0. Only the text columns and OriginalId accept NULL.
            Create.Table("TblInvProjectPathLib")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("PathType").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("PathName").AsFixedLengthString(5000).Nullable()
                .WithColumn("LibPath").AsFixedLengthString(5000).Nullable()
                .WithColumn("UsageType").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UsageId").AsInt16().NotNullable().WithDefaultValue(1)
                .WithColumn("OriginalId").AsInt64().Nullable();

            // LibFile, AttachName and ServerName are nullable text. ReadOnly is NOT NULL and
            // defaults to 0.
            Create.Table("TblInvContentCenterLib")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("LibFile").AsFixedLengthString(5000).Nullable()
                .WithColumn("AttachName").AsFixedLengthString(5000).Nullable()
                .WithColumn("ServerName").AsFixedLengthString(5000).Nullable()
                .WithColumn("ReadOnly").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UsageType").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("UsageId").AsInt16().NotNullable().WithDefaultValue(1)
                .WithColumn("OriginalId").AsInt64().Nullable();
        }
    }
}
