/*
 * Adds three nullable Int16 columns to TblSYSTEMENV. GTSetSwShowLicsDefault writes SwShowLics and
 * SwGetUsedBy for system row 1 and needs these columns to exist.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev2", "9.0.1.0", 69, TransactionBehavior.Default)]
    public class GTAddMissingWrkProps : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("SwTimeoutFlexNetServer").AsInt16().Nullable()
                .AddColumn("SwShowLics").AsInt16().Nullable()
                .AddColumn("SwGetUsedBy")
                .AsInt16().Nullable();
        }
    }
}
