/*
 * Adds a nullable variable-length CommandArgs string of up to 5000 characters to the free-style
 * project table.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.1.0", 31)]
    public class GTFreeStyleCmdArgs : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblFreeStyleProject")
                .AddColumn("CommandArgs").AsString(5000).Nullable();
        }
    }
}
