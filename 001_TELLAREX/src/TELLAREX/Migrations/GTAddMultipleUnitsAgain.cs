using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.1.0", 46)]
    public class GTAddMultipleUnitsAgain : GTNoBackMigration
    {
        public override void Up()
        {
            // Removes the ParentId/ChildId table from step 42 along with its rows. Without IF
            // EXISTS, the statement fails if that table is absent.
            Execute.Sql("DROP Table TblMultiUnitAggregation");

            // Every unit present now gets exactly one top-level row. For example, 3 TblUnit rows
            // give 3 rows with AncestorId -1. Units added later are not covered by this step.
            Create.Table("TblMultiUnitAggregation")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("AncestorId").AsInt64().WithDefaultValue(-1)
                .WithColumn("UnitId").AsInt64().NotNullable()
                .WithColumn("Locked").AsInt16().WithDefaultValue(0);

            // fill in data for 'top' nodes that have no ancestor (= don't act as a child of another node)
            Execute.Sql("INSERT INTO TblMultiUnitAggregation(AncestorId, UnitId,  Locked) \r\n                        SELECT -1, u.IntId, 0 FROM TblUnit u; ");

        }
    }
}
