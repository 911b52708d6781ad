/*
 * Adds a nullable Int16 column, SendErrorResult, to TblSYSTEMENV; existing rows get null there
 * because no default is given.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{   
    [GTMigration("jdo", "6.0.0.0", 10)]
    public class GTSendErrorToServer : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("SendErrorResult").AsInt16().Nullable();
        }
    }
}
