/*
 * Rebuilds the user table for the Develop tag by renaming the existing table, creating a new one,
 * copying rows across and dropping the renamed copy. The steps must run in that order, since the
 * new table takes the old name.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Tags limits this migration to runners set up with the Develop tag; the other classes here
    /// share version 1 and differ only by tag.
    /// </summary>
    [Tags("Develop")]
    [GTMigration("dev1", "6.0.0.0", 1)]
    public class GTDevelopBase : GTAbstractDevelopBase
    {
        protected override void DoUsr()
        {
            Rename.Table("tblUSER").To("_tblUSER_old");
            DoCreateUsr();

            // This edition also copies GardenorAdmin and the short and long aliases. Each listed column
            // must exist in the old table, or the insert fails.
            Execute.Sql(@"INSERT INTO tblUSER(intUSERID,
                                txtUSERNAME,
                                txtSUTALIAS,
                                txtCOMMENT,
                                blnLOCKED,
                                blnADMIN,
                                intUSERGROUPID,
                                txtEmail,
                                GardenorAdmin,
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
                                GardenorAdmin,
                                txtSUTALIASSHORT,
                                txtSUTALIASLONG FROM  _tblUSER_old;");

            // Dropped only after the copy, so the old rows remain until they have been moved.
            Delete.Table("_tblUSER_old");
        }

        
    }
}
