/*
 * Creates two tables. The first holds groups, each with a name, a description, a lock flag and a
 * position. The second is a link table whose rows pair a PrjId with a CpgId and carry their own
 * position.
 */
using FluentMigrator;
using Shared.DB.Model;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.2.0", 34)]
    public class GTAddCustomGroups : GTNoBackMigration
    {
        public override void Up()
        {
            // Pos defaults to int.MaxValue, so under an ascending order on Pos a row inserted
            // without a position sorts after every positioned row.
            Create.Table("TblCustomProjectGroup")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("Name").AsFixedLengthString(5000).Nullable()
                .WithColumn("Description").AsFixedLengthString(5000).Nullable()
                .WithColumn("Locked").AsInt16().WithDefaultValue(0)
                .WithColumn("Pos").AsInt64().WithDefaultValue(int.MaxValue);

            Create.Table("TblCustomProjectGroupAggregation")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("PrjId").AsInt64()
                .WithColumn("CpgId").AsInt64()
                .WithColumn("Pos").AsInt64().WithDefaultValue(int.MaxValue);
        }
    }
}
