/*
 * Adds three nullable project columns: a 16-bit UseExternStart flag, and ExternStartCmd and
 * ExternStartCmdArgs as variable-length strings of up to 5000 characters.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.1.0", 32, TransactionBehavior.Default)]
    public class GTEctrMigration : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("tblPROJECT").AddColumn("UseExternStart").AsInt16().Nullable();
            Alter.Table("tblPROJECT").AddColumn("ExternStartCmd").AsString(5000).Nullable();
            Alter.Table("tblPROJECT").AddColumn("ExternStartCmdArgs").AsString(5000).Nullable();
        }
    }
}
