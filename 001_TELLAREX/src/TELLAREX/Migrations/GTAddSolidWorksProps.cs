/*
 * Adds required Pdm (default 2) and Lang (default 0) to TblSolidWorksProject. It also adds a
 * nullable SwInstallDir and a required SwLang (default 0) to TblSYSTEMENV. The defaults fill
 * existing rows.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.1.0", 65, TransactionBehavior.Default)]
    public class GTAddSolidWorksProps : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSolidWorksProject")
                .AddColumn("Pdm").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("Lang").AsInt16().NotNullable().WithDefaultValue(0);

            Alter.Table("TblSYSTEMENV")
                .AddColumn("SwInstallDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("SwLang").AsInt16().NotNullable().WithDefaultValue(0);
        }
    }
}
