/*
 * Adds three nullable Int16 columns, CopyConfVal, DeleteConfVal and SendResult, to TblSYSTEMENV,
 * each through its own Alter statement, and existing rows hold NULL in them.
 */
namespace TELLAREX.Migrations {
    using FluentMigrator;

    [GTMigration("dev1", "6.0.0.0", 9, TransactionBehavior.Default)]
    public class GTSendResultAndConfVal : GTNoBackMigration {
        public override void Up() {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys() {
            Alter.Table("TblSYSTEMENV").AddColumn("CopyConfVal").AsInt16().Nullable();
            Alter.Table("TblSYSTEMENV").AddColumn("DeleteConfVal").AsInt16().Nullable();
            Alter.Table("TblSYSTEMENV").AddColumn("SendResult").AsInt16().Nullable();
        }
    }
}
