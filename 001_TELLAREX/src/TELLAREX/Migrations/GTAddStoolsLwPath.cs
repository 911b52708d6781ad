/*
 * Adds one nullable fixed-length string column of 5000 characters, StoolsLwPath, to TblSYSTEMENV,
 * and existing rows hold NULL in it.
 */
namespace TELLAREX.Migrations {
    using FluentMigrator;

    [GTMigration("dev1", "6.0.0.0", 8, TransactionBehavior.Default)]
    public class GTAddStoolsLwPath : GTNoBackMigration {
        public override void Up() {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys() {
            Alter.Table("TblSYSTEMENV").AddColumn("StoolsLwPath").AsFixedLengthString(5000).Nullable();
        }
    }
}
