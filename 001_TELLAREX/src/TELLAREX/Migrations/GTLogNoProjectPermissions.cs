/*
 * Adds a nullable Int16 column, LogNoProjectPermissions, to TblSYSTEMENV; existing rows get null
 * there because the column has no default.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{   
    [GTMigration("jdo", "6.0.0.0", 11)]
    public class GTLogNoProjectPermissions : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("LogNoProjectPermissions").AsInt16().Nullable();
        }
    }
}
