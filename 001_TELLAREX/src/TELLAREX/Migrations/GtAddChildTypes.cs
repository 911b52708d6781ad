/*
 * Adds a nullable fixed-length ChildTyps text column of 5000 characters to the unit table.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.1.0", 44)]
    public class GTAddChildTypes : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblUnit")
                .AddColumn("ChildTyps").AsFixedLengthString(5000).Nullable();
        }
    }
}
