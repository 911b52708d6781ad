/*
 * Runs the same two statements as GTDatabaseFixDuplications a second time, deduplicating
 * right-to-group links and setting FilterCreoLang on row 1.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.1.0", 45)]
    public class GTDatabaseFixDuplicationsAgain : GTNoBackMigration
    {
        public override void Up()
        {
            // When no duplicates remain, this delete matches no row.
            Execute.Sql("DELETE FROM TblRightRightGroupAssociation WHERE rowid NOT IN ( SELECT MIN(rowid)  FROM TblRightRightGroupAssociation  GROUP BY IntRightId, IntRightGroupId)");
            Execute.Sql("UPDATE TblSYSTEMENV Set FilterCreoLang = 1 WHERE IntSystemEnvId = 1");
        }
    }
}
