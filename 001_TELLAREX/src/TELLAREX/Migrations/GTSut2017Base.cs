/*
 * Rebuilds the user table for the 2017 tag: rename the old table, create a new one, copy the core
 * user columns, then drop the old table.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [Tags("2017")]
    [GTMigration("dev1", "6.0.0.0", 1)]
    public class GTSut2017Base : GTAbstractSutBaseMigration
    {
        protected override void DoUsr()
        {
            // Renaming first frees the name tblUSER for the table DoCreateUsr must make before the
            // insert runs.
            Rename.Table("tblUSER").To("_tblUSER_old");
            DoCreateUsr();

            // The 2017 edition copies neither GardenorAdmin nor the short and long aliases. Those
            // columns keep the new table's defaults.
            Execute.Sql(@"INSERT INTO tblUSER(intUSERID,
                                txtUSERNAME,
                                txtSUTALIAS,
                                txtCOMMENT,
                                blnLOCKED,
                                blnADMIN,
                                intUSERGROUPID,
                                txtEmail)

                            SELECT

                                intUSERID,
                                txtUSERNAME,
                                txtSUTALIAS,
                                txtCOMMENT,
                                blnLOCKED,
                                blnADMIN,
                                intUSERGROUPID,
                                txtEmail FROM  _tblUSER_old;");

            // Dropping the old table loses any data in columns the insert did not copy.
            Delete.Table("_tblUSER_old");
        }
    }
}
