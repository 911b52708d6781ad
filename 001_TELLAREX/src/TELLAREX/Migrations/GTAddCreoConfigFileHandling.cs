/*
 * Adds two nullable Int16 columns to TblSYSTEMENV and fills them for existing rows:
 * ConfigFileLocation comes from the older ConfigInHome flag and the environment id, and
 * UiFileLocation becomes 0.
 */
namespace TELLAREX.Migrations {
    using FluentMigrator;

    [GTMigration("dev1", "6.0.0.0", 5, TransactionBehavior.Default)]
    public class GTAddCreoConfigFileHandling : GTNoBackMigration {
        public override void Up() {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys() {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("ConfigFileLocation").AsInt16().Nullable()
                .AddColumn("UiFileLocation").AsInt16().Nullable();
            // Mapping: ConfigInHome '1' gives 2, '0' gives 1, and NULL gives 1 for environment 1
            // and 0 for any other.
            Execute.Sql("Update TblSYSTEMENV Set ConfigFileLocation=2 Where ConfigInHome = '1'");
            Execute.Sql("Update TblSYSTEMENV Set ConfigFileLocation=1 Where ConfigInHome = '0'");
            Execute.Sql("Update TblSYSTEMENV Set ConfigFileLocation=1 Where ConfigInHome IS NULL AND IntSystemEnvId = 1");
            Execute.Sql("Update TblSYSTEMENV Set ConfigFileLocation=0 Where ConfigInHome IS NULL AND IntSystemEnvId != 1");
            // Runs after the specific updates as a catch-all, so a row they all missed, such as
            // one with a ConfigInHome value other than '0' or '1', ends up 0 rather than NULL.
            Execute.Sql("Update TblSYSTEMENV Set ConfigFileLocation=0  Where ConfigFileLocation IS NULL");
            Execute.Sql("Update TblSYSTEMENV Set UiFileLocation=0  Where UiFileLocation IS NULL");
        }
    }
}
