/*
 * Adds a nullable Int16 SyncBeforeProjectStart to TblSolidWorksProject; existing projects hold
 * null because no default is given.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev2", "9.0.1.0", 72, TransactionBehavior.Default)]
    public class GTAddMissingPropertiesSldProject : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSolidWorksProject").AddColumn("SyncBeforeProjectStart").AsInt16().Nullable();
        }
    }
}
