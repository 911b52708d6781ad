/*
 * Adds three 16-bit license server columns that default to 0: IsBackup, BackupBehavior and
 * Behavior. It also creates a table that links a CreoServerId to a UserId with an AccessType.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.1.0", 27)]
    public class GTPtcLicServer : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyProject();
        }

        private void ModifyProject()
        {
            Alter.Table("TblCreoLicServer").AddColumn("IsBackup").AsInt16().WithDefaultValue(0);
            Alter.Table("TblCreoLicServer").AddColumn("BackupBehavior").AsInt16().WithDefaultValue(0);
            Alter.Table("TblCreoLicServer").AddColumn("Behavior").AsInt16().WithDefaultValue(0);
            // Every column of the link table defaults to 0. GTPtcLicServerNew drops this table
            // again.
            Create.Table("TblCreoLicServerAggregation")
            .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
            .WithColumn("CreoServerId").AsInt64().WithDefaultValue(0)
            .WithColumn("UserId").AsInt64().WithDefaultValue(0)
            .WithColumn("AccessType").AsInt64().WithDefaultValue(0);
        }
    }

}
