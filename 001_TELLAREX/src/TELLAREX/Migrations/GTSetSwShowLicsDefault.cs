/*
 * Sets SwShowLics to 1 and SwGetUsedBy to 0 on the system row with IntSystemEnvId 1; other rows
 * are unchanged.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.1.0", 70, TransactionBehavior.Default)]
    public class GTSetSwShowLicsDefault : GTNoBackMigration
    {
        public override void Up()
        {
            Execute.Sql("UPDATE TblSYSTEMENV SET SwShowLics=1, SwGetUsedBy=0 WHERE IntSystemEnvId=1");
        }
    }
}
