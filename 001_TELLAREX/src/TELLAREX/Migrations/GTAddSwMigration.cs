/*
 * Adds nullable SolidWorks settings to TblSYSTEMENV and external-start columns to
 * TblSolidWorksProject, then changes data with raw SQL. The first UPDATE must follow the ALTER,
 * because CopySldReg is one of the columns just added.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev2", "9.0.1.0", 67, TransactionBehavior.Default)]
    public class GTAddSwMigration : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("DelConfigSldWrkCurrentUser").AsInt16().Nullable()
                .AddColumn("SwStartupFolder").AsFixedLengthString(5000).Nullable()
                .AddColumn("SwEnableStopBatches").AsInt16().Nullable()
                .AddColumn("CopySldReg").AsInt16().Nullable()
                .AddColumn("SwSyncBeforeProjectStart").AsInt16().Nullable();

            Alter.Table("TblSolidWorksProject")
                .AddColumn("UseExternStart").AsInt16().Nullable()
                .AddColumn("ExternStartCmd").AsFixedLengthString(5000).Nullable()
                .AddColumn("ExternStartCmdArgs").AsFixedLengthString(5000).Nullable();

            // Only the row with IntSystemEnvId 1 gets CopySldReg=1; every other system row keeps
            // null.
            Execute.Sql("UPDATE TblSYSTEMENV SET CopySldReg=1 WHERE IntSystemEnvId=1");
            // Renames existing groups selected by GroupType. If no row has that GroupType, the
            // UPDATE changes nothing.
            Execute.Sql("UPDATE TblCustomProjectGroup SET Name='Creo Elements / Direct Modeling' WHERE GroupType=4");
            Execute.Sql("UPDATE TblCustomProjectGroup SET Name='Creo Elements / Direct Drafting' WHERE GroupType=5");
        }
    }
}
