/*
 * Adds a 16-bit projectType column, defaulting to 0, to the project rights table.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.0.0", 26)]
    public class GTAddProjectTypeTpProjectGroup : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyProject();
        }

        private void ModifyProject()
        {

            Alter.Table("TblPROJECTRIGHTS").AddColumn("projectType").AsInt16().WithDefaultValue(0);
            // Writes 0 into every existing row, the same value new rows get from the default.
            Execute.Sql("Update TblPROJECTRIGHTS Set projectType = 0");
        }
    }

}
