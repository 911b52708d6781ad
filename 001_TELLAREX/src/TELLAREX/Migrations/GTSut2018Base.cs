/*
 * Rebuilds the user table for the 2018 tag in four ordered steps: rename the old table aside, have
 * DoCreateUsr make a new tblUSER, copy rows with an explicit column list, and drop the renamed
 * table. The copy includes the short and long aliases, which the 2017 edition leaves out.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Shares migration version 1 with the other editions; the tag decides which one a runner
    /// applies.
    /// </summary>
    [Tags("2018")]
    [GTMigration("dev1", "6.0.0.0", 1)]
    public class GTSut2018Base : GTAbstractSutBaseMigration
    {
        protected override void DoUsr()
        {
            Rename.Table("tblUSER").To("_tblUSER_old");
            DoCreateUsr();

            // Copies the short and long aliases but not GardenorAdmin. Any new column left out takes
            // its default.
            Execute.Sql(@"INSERT INTO tblUSER(intUSERID,
                                txtUSERNAME,
                                txtSUTALIAS,
                                txtCOMMENT,
                                blnLOCKED,
                                blnADMIN,
                                intUSERGROUPID,
                                txtEmail,
                                txtSUTALIASSHORT,
                                txtSUTALIASLONG)

                            SELECT

                                intUSERID,
                                txtUSERNAME,
                                txtSUTALIAS,
                                txtCOMMENT,
                                blnLOCKED,
                                blnADMIN,
                                intUSERGROUPID,
                                txtEmail,
                                txtSUTALIASSHORT,
                                txtSUTALIASLONG FROM  _tblUSER_old;");

            // Any GardenorAdmin values in the old table are lost here.
            Delete.Table("_tblUSER_old");
        }
    }
}
