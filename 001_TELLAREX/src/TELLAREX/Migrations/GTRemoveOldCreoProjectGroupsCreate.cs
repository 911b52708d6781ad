/*
 * Deletes the TblCustomProjectGroup row whose IntId is 2. If no such row exists, the DELETE
 * affects zero rows.
 */
using FluentMigrator;
namespace TELLAREX.Migrations
{
    [GTMigration("mst", "9.0.0.0", 49, TransactionBehavior.Default)]
    [Tags("Base")]
    public class GTRemoveOldCreoProjectGroupsCreate : GTNoBackMigration
    {
        public override void Up()
        {
            Execute.Sql("DELETE FROM TblCustomProjectGroup WHERE IntId = 2");
        }
    }
}
