/*
 * Extends TblSolidWorksProject with an install directory and three Int16 flags defaulting to 0. It
 * then inserts Inventor, SolidWorks and AutoCAD rows into TblCustomProjectGroup. Each insert takes
 * Pos from GTEnumHelperUtil.GetDefaultSortPos and GroupType from the enum's numeric value.
 */
using FluentMigrator;
using TELLAREX.DbData;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.1.0", 63, TransactionBehavior.Default)]
    public class GTAddMoreProjectGroups : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSolidWorksProject")
                .AddColumn("InstallDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("Hidden").AsInt16().NotNullable().WithDefaultValue(0)
                .AddColumn("Locked").AsInt16().NotNullable().WithDefaultValue(0)
                .AddColumn("UseGroups").AsInt16().NotNullable().WithDefaultValue(0);

            // Both values are numbers formatted into the SQL string, and the name is a fixed
            // literal, so no parameters are used.
            Execute.Sql(string.Format("Insert INTO TblCustomProjectGroup (Name, Pos, GroupType) Values('Inventor', {0}, {1})", GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.Inventor), (short)GTProjectGrouping.Inventor));
            Execute.Sql(string.Format("Insert INTO TblCustomProjectGroup (Name, Pos, GroupType) Values('SolidWorks', {0}, {1})", GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.SolidWorks), (short)GTProjectGrouping.SolidWorks));
            Execute.Sql(string.Format("Insert INTO TblCustomProjectGroup (Name, Pos, GroupType) Values('AutoCAD', {0}, {1})", GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.AutoCad), (short)GTProjectGrouping.AutoCad));
        }
    }
}
