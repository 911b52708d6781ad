/*
 * Adds a 16-bit SyncBeforeProjectStart column with default 2 to both the project table and the
 * system environment table, giving each project row and each system row its own value.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.0.0", 25)]
    public class GTAddSyncBeforeStart : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyProject();
            ModifySystemEnv();
        }

        private void ModifyProject()
        {
            Alter.Table("tblPROJECT").AddColumn("SyncBeforeProjectStart").AsInt16().WithDefaultValue(2);
        }
        private void ModifySystemEnv()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("SyncBeforeProjectStart").AsInt16().WithDefaultValue(2);
        }
    }

}
