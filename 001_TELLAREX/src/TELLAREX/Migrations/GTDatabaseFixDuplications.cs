/*
 * Removes duplicate right-to-group links and sets FilterCreoLang to 1 on system environment row 1.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.0.0", 40)]
    public class GTDatabaseFixDuplications : GTNoBackMigration
    {
        public override void Up()
        {
            // Keeps only the lowest-rowid row for each right and group pair; for example, rows 4
            // and 9 with the same pair leave row 4.
            Execute.Sql("DELETE FROM TblRightRightGroupAssociation WHERE rowid NOT IN ( SELECT MIN(rowid)  FROM TblRightRightGroupAssociation  GROUP BY IntRightId, IntRightGroupId)");
            Execute.Sql("UPDATE TblSYSTEMENV Set FilterCreoLang = 1 WHERE IntSystemEnvId = 1");
        }
    }
}
