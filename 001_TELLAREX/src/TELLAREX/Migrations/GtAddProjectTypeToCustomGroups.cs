/*
 * Extends both tables created by GTAddCustomGroups, then seeds the group table with ten fixed
 * rows. Each row is built as a GTTblProjectGroupingGt object, and FluentMigrator turns the
 * object's property values into column values. Each row has a fixed IntId, a GroupType number and
 * a Pos from GTEnumHelperUtil.GetDefaultSortPos for the matching GTProjectGrouping value, so the
 * seeded rows do not fall back to the int.MaxValue default.
 */
using FluentMigrator;
using Shared.DB.Model;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.2.0", 35)]
    public class GTAddProjectTypeToCustomGroups : GTNoBackMigration
    {
        public override void Up()
        {
            // Existing links get PrjType 0 from the default.
            Alter.Table("TblCustomProjectGroupAggregation")
                .AddColumn("PrjType").AsInt64().WithDefaultValue(0);

            // Color holds at most 15 characters. GroupType defaults to 0, a value that none of the
            // seeded rows below uses.
            Alter.Table("TblCustomProjectGroup")
                .AddColumn("Color").AsFixedLengthString(15).Nullable()
                .AddColumn("Image").AsFixedLengthString(5000).Nullable()
                .AddColumn("GroupType").AsInt64().WithDefaultValue(0);

            // The ids are fixed and skip 2, 4 and 5. GroupType equals IntId only for the first
            // three rows: 1, 3 and 6.
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "Creo Parametric", Description = "", Locked = 0, IntId = 1, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.Parametric), Image = "", GroupType = 1 });
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "Creo Simulate", Description = "", Locked = 0, IntId = 3, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.Simulate), Image = "", GroupType = 3 });
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "Apps", Description = "", Locked = 0, IntId = 6, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.Apps), Image = "", GroupType = 6 });
            // From here on, GroupType no longer follows IntId: id 7 gets 100 and id 8 gets 101.
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "MathCad", Description = "", Locked = 0, IntId = 7, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.MathCad), Image = "", GroupType = 100 });
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "Illustrate", Description = "", Locked = 0, IntId = 8, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.Illustrate), Image = "", GroupType = 101 });
            // The two Direct rows, ids 9 and 10, carry GroupType 4 and 5.
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "Creo Elements / Direct Modeling", Description = "", Locked = 0, IntId = 9, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.DirectModeling), Image = "", GroupType = 4 });
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "Creo Elements / Direct Drafting", Description = "", Locked = 0, IntId = 10, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.DirectDrafting), Image = "", GroupType = 5 });
            // Ids 11 to 13 carry GroupType 104 to 106.
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "Schematics", Description = "", Locked = 0, IntId = 11, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.Schematics), Image = "", GroupType = 104 });
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "KeyShot", Description = "", Locked = 0, IntId = 12, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.KeyShot), Image = "", GroupType = 105 });
            Insert.IntoTable("TblCustomProjectGroup")
                .Row(new GTTblProjectGroupingGt { Name = "GeomagicDesignX", Description = "", Locked = 0, IntId = 13, Pos = GTEnumHelperUtil.GetDefaultSortPos(GTProjectGrouping.DesignX), Image = "", GroupType = 106 });
        }
    }
}
