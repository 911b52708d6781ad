/*
 * Deletes custom project groups of GroupType 4 and 5, then moves the groups of type 102 and 103
 * into those freed types.
 */
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Updates custom project group types of existing databases
    /// </summary>
    [Tags("Not_Base")]
    [GTMigration("lpe", "9.0.0.0", 56)]
    public class GTUpdateGroupTypeMigration : GTNoBackMigration
    {
        public override void Up()
        {
            // The deletes must run before the updates, or the groups just moved to 4 and 5 would
            // be deleted as well. For example, a group with GroupType 102 ends with GroupType 4
            // and Pos 103.
            Execute.Sql("DELETE FROM TblCustomProjectGroup WHERE GroupType = 4");
            Execute.Sql("DELETE FROM TblCustomProjectGroup WHERE GroupType = 5");
            // moving other groups around
            Execute.Sql("UPDATE TblCustomProjectGroup SET Pos = 103, GroupType = 4 Where GroupType = 102");
            Execute.Sql("UPDATE TblCustomProjectGroup SET Pos = 104, GroupType = 5 Where GroupType = 103");
        }
    }
}
