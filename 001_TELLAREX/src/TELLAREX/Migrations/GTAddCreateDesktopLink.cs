/*
 * Adds four nullable desktop link columns to TblSYSTEMENV, then sets CreateDesktopLink to 1 on the
 * row whose IntSystemEnvId is 1.
 */
using System;
using FluentMigrator;
using TELLAREX.Migrations;

namespace TELLAREX.Migrations
{
    [GTMigration("lsu", "6.0.1.0", 13, TransactionBehavior.Default)]
    public class GTAddCreateDesktopLink : GTNoBackMigration
    {
        public override void Up()
        {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("CreateDesktopLink")
                .AsInt16().Nullable();
            Alter.Table("TblSYSTEMENV").AddColumn("DesktopLinkArguments")
                .AsFixedLengthString(5000).Nullable();
            Alter.Table("TblSYSTEMENV").AddColumn("DesktopLinkExecutionPath")
                .AsFixedLengthString(5000).Nullable();
            Alter.Table("TblSYSTEMENV").AddColumn("DesktopLinkDisplayName")
                .AsFixedLengthString(5000).Nullable();

            // This runs after the four AddColumn expressions because FluentMigrator executes them
            // in the order Up queued them. Other rows keep NULL in the new columns, and so does
            // every row if there is no row with id 1.
            Execute.Sql("UPDATE TblSYSTEMENV SET CreateDesktopLink = 1 WHERE IntSystemEnvId = 1;");


        }
    }
}
