/*
 * Adds a nullable Int16 ShowNewVersionNotification to TblSYSTEMENV; existing rows get null because
 * no default is given.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev2", "9.0.2.0", 73, TransactionBehavior.Default)]
    public class GTAddShowNewVersionNotification : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("ShowNewVersionNotification").AsInt16().Nullable();
        }
    }
}
