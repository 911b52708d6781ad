/*
 * Adds nullable 16-bit ItemsPerPage and RowsCount columns to the system environment table;
 * existing rows hold null in both.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.0.0", 36)]
    public class GTCustomizationAdd : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("ItemsPerPage").AsInt16().Nullable()
                .AddColumn("RowsCount").AsInt16().Nullable();
        }
    }
}
