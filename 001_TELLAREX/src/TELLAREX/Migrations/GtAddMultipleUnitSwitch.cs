/*
 * Adds two nullable columns to the unit table in one alter: a 16-bit IsMultiUnit flag and a
 * 5000-character UnitTyp text column.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.1.0", 43)]
    public class GTAddMultipleUnitSwitch : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblUnit")
                .AddColumn("IsMultiUnit").AsInt16().Nullable()
                .AddColumn("UnitTyp").AsFixedLengthString(5000).Nullable();
        }
    }
}
