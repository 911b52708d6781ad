/*
 * Creates the multi-unit link table with nullable ParentId and ChildId columns and a Locked flag
 * defaulting to 0. GTAddMultipleUnitsAgain drops it and rebuilds it around AncestorId and UnitId.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.1.0", 42)]
    public class GTAddMultipleUnits : GTNoBackMigration
    {
        public override void Up()
        {
            Create.Table("TblMultiUnitAggregation")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("ParentId").AsInt64().Nullable()
                .WithColumn("ChildId").AsInt64().Nullable()
                .WithColumn("Locked").AsInt16().WithDefaultValue(0);
        }
    }
}
