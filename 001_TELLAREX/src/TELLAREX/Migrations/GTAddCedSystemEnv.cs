/*
 * Adds the required Int16 column CedHpglPlotten to TblSYSTEMENV; default 2 fills it on every
 * existing row.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.0.0", 60, TransactionBehavior.Default)]
    public class GTAddCedSystemEnv : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("CedHpglPlotten").AsInt16().NotNullable().WithDefaultValue(2);
        }
    }
}
