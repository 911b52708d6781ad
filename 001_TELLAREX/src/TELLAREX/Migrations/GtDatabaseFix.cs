/*
 * Marks sync server 1 as main and links right 13, with value 1, to right groups 1 and 2.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.0.0", 39)]
    public class GTDatabaseFix : GTNoBackMigration
    {
        public override void Up()
        {
            Execute.Sql("UPDATE TblSYNCSERVER SET IsMain = 1 Where IntID = 1");
            // REPLACE INTO deletes any row that clashes on a unique key before it inserts.
            // GTDatabaseFixDuplications later keeps one row for each right and group pair.
            Execute.Sql("REPLACE INTO TblRightRightGroupAssociation (TxtValue, IntRightId, IntRightGroupId) VALUES(1, 13, 1)");
            Execute.Sql("REPLACE INTO TblRightRightGroupAssociation (TxtValue, IntRightId, IntRightGroupId) VALUES(1, 13, 2)");
        }
    }
}
