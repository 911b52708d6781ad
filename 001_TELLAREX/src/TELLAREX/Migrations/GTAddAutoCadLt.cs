/*
 * Adds one AutoCAD LT row to TblCustomProjectGroup.
 */
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds the AutoCAD LT project group
    /// </summary>
    [GTMigration("lpe", "10.0.1.0", 87)]
    public class GTAddAutoCadLt : GTNoBackMigration
    {
        public override void Up()
        {
            // Pos comes from GTEnumHelperUtil's default sort position for AutoCadLt, and GroupType
            // is that enum value cast to int, so both follow the enum.
            Execute.Sql($"Insert INTO TblCustomProjectGroup (Name, Pos, GroupType) Values('AutoCAD LT', {GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.AutoCadLt)}, {(int)GTProjectGrouping.AutoCadLt})");
        }
    }
}
