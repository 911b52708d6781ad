/*
 * Adds a nullable Int16 ItemsPerPage to TblSYSTEMENV; existing rows keep null because no default
 * is set.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev2", "9.0.1.0", 71, TransactionBehavior.Default)]
    public class GTAddItemsPerPage : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("ItemsPerPage").AsInt16().Nullable();
        }
    }
}
