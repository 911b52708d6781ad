/*
 * Adds a nullable fixed-length CustomImage column of 5000 characters to the free-style project
 * table. GTAddSyncType rebuilds that table and declares this column itself.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.0.0", 23)]
    public class GTAddImageToFreeStyleProject : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyTableTblFreestyle();
        }

        private void ModifyTableTblFreestyle()
        {
            Alter.Table("TblFreeStyleProject")
            .AddColumn("CustomImage").AsFixedLengthString(5000).Nullable();
        }
    }
}
