/*
 * Adds DisplayWarnings to TblSYSTEMENV and rewrites one DisplayInvalidProjects value.
 */
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds System Env DisplayWarnings setting
    /// </summary>
    [GTMigration("lpe", "10.0.1.0", 86)]
    public class GTAddWarningErrorFields : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("DisplayWarnings").AsInt16().NotNullable().WithDefaultValue(2);
            // Rows holding 3 become 1, and all other values stay as they are.
            Execute.Sql("Update TblSYSTEMENV SET DisplayInvalidProjects=1 WHERE DisplayInvalidProjects=3");
        }
    }
}
