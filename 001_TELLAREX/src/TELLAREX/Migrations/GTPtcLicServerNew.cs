/*
 * Adds nullable 64-bit PTCDefaultLicServer and PTCDefaultLicServerBehavior columns to both the
 * system environment and project tables.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.1.0", 28)]
    public class GTPtcLicServerNew : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyProject();
        }

        private void ModifyProject()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("PTCDefaultLicServer").AsInt64().Nullable();
            Alter.Table("TblSYSTEMENV").AddColumn("PTCDefaultLicServerBehavior").AsInt64().Nullable();

            Alter.Table("TblPROJECT").AddColumn("PTCDefaultLicServer").AsInt64().Nullable();
            Alter.Table("TblPROJECT").AddColumn("PTCDefaultLicServerBehavior").AsInt64().Nullable();

            // Drops the server-to-user link table that GTPtcLicServer created, together with every
            // link stored in it.
            Delete.Table("TblCreoLicServerAggregation");

        }
    }
}
