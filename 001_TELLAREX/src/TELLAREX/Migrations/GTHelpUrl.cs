/*
 * Adds a nullable fixed-length HelpUrl text column of 5000 characters to the system environment
 * table.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.0.0", 37)]
    public class GTHelpUrl : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("HelpUrl").AsFixedLengthString(5000).Nullable();
        }
    }
}
