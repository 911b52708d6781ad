/*
 * Inserts one project group at Pos 600 and adds rights 14 and 15 with TxTValue 1 for each access
 * group of GroupType 2. It then removes duplicate role/right rows.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev2", "9.0.0.0", 61, TransactionBehavior.Default)]
    public class GTMultipleChanges : GTNoBackMigration
    {
        public override void Up()
        {
            Execute.Sql("Insert INTO TblCustomProjectGroup (Name, Locked, Pos, GroupType) Values('Creo View', 0, 600, 107)");

            Execute.Sql("INSERT INTO TblRoleRightAssoc(RoleId, TxTValue, RightId) SELECT c.IntId, 1, 14 FROM TblAccessGroup c WHERE c.GroupType == 2");
            Execute.Sql("INSERT INTO TblRoleRightAssoc(RoleId, TxTValue, RightId) SELECT c.IntId, 1, 15 FROM TblAccessGroup c WHERE c.GroupType == 2");

            // Keeps the highest rowid per RightId/RoleId pair, so a role that already had right 14
            // or 15 keeps only the newly inserted row.
            Execute.Sql("DELETE FROM TblRoleRightAssoc WHERE rowid NOT IN ( SELECT MAX(rowid)  FROM TblRoleRightAssoc  GROUP BY RightId, RoleId)");
        }
    }
}
