/*
 * Adds an Int32 SortPos column to tblPROJECT with a default of 100, so rows given no explicit
 * position get 100.
 */
namespace TELLAREX.Migrations {
    using FluentMigrator;

    [GTMigration("dev1", "6.0.0.0", 7, TransactionBehavior.Default)]
    public class GTAddSortingPrj : GTNoBackMigration {
        public override void Up() {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys() {
            Alter.Table("tblPROJECT").AddColumn("SortPos").AsInt32().WithDefaultValue(100);
        }
    }
}
