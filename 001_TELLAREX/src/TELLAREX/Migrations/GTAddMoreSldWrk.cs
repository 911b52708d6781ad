/*
 * Adds a Slddata text column to TblSYSTEMENV, and startup folder, data directory and FilterLang
 * columns to TblSolidWorksProject. All are nullable, so existing rows need no defaults.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev2", "9.0.1.0", 68, TransactionBehavior.Default)]
    public class GTAddMoreSldWrk : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("Slddata").AsFixedLengthString(5000).Nullable();

            Alter.Table("TblSolidWorksProject")
                .AddColumn("StartupFolder").AsFixedLengthString(5000).Nullable()
                .AddColumn("DataDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("FilterLang").AsInt16().Nullable();
        }
    }
}
