/*
 * Adds a nullable Int16 column, DeleteFromClient, to TblSYSTEMENV; existing rows hold null there
 * because no default is set.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{   
    [GTMigration("jdo", "6.0.1.0", 12)]
    public class GTAddKillSwitch : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("DeleteFromClient").AsInt16().Nullable();
        }
    }
}
