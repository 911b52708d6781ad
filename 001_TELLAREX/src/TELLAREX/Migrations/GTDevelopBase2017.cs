/*
 * Rebuilds the user table for the Develop2017 tag, keeping GardenorAdmin but not the short and
 * long aliases, which get whatever the new table gives them.
 */
using FluentMigrator;
using TELLAREX.Migrations;

namespace TELLAREX.Migrations
{
    [Tags("Develop2017")]
    [GTMigration("dev1", "6.0.0.0", 1)]
    public class GTDevelopBase2017 : GTAbstractDevelopBase
    {
        protected override void DoUsr()
        {
            // The rename frees the name tblUSER, so the insert below works only if DoCreateUsr
            // creates that table again.
            Rename.Table("tblUSER").To("_tblUSER_old");
            DoCreateUsr();

            // Column lists are matched by position, so GardenorAdmin sits before intUSERGROUPID in
            // both lists.
            Execute.Sql(@"INSERT INTO tblUSER(intUSERID,
                                txtUSERNAME,
                                txtSUTALIAS,
                                txtCOMMENT,
                                blnLOCKED,
                                blnADMIN,
                                GardenorAdmin,
                                intUSERGROUPID,
                                txtEmail)

                            SELECT

                                intUSERID,
                                txtUSERNAME,
                                txtSUTALIAS,
                                txtCOMMENT,
                                blnLOCKED,
                                blnADMIN,
                                GardenorAdmin,
                                intUSERGROUPID,
                                txtEmail FROM  _tblUSER_old;");

            Delete.Table("_tblUSER_old");
        }
    }
}
