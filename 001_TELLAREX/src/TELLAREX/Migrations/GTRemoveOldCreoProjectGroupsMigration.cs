/*
 * Deletes the TblCustomProjectGroup rows with IntId 2, 4 and 5 in three separate statements, and
 * an id with no row simply deletes nothing.
 */
namespace TELLAREX.Migrations {
    using FluentMigrator;

    [Tags("2017")]
    [GTMigration("dev1", "9.0.0.0", 49, TransactionBehavior.Default)]
    public class GTRemoveOldCreoProjectGroupsMigration : GTNoBackMigration {
        public override void Up() {
            Execute.Sql("DELETE FROM TblCustomProjectGroup WHERE IntId = 2");
            Execute.Sql("DELETE FROM TblCustomProjectGroup WHERE IntId = 4");
            Execute.Sql("DELETE FROM TblCustomProjectGroup WHERE IntId = 5");
        }
    }
}
