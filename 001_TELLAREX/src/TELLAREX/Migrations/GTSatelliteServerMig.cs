/*
 * Creates SyncServerUsage, where each row ties a required SyncServerId to a GroupId of a given
 * GroupType, plus a Position that defaults to -1 when none is supplied.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.1.0", 30)]
    public class GTSatelliteServerMig : GTNoBackMigration
    {
        public override void Up()
        {
            Create.Table("SyncServerUsage")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("SyncServerId").AsInt64().NotNullable()
                .WithColumn("GroupId").AsInt64().NotNullable()
                .WithColumn("GroupType").AsInt32().NotNullable()
                .WithColumn("Position").AsInt32().WithDefaultValue(-1).NotNullable();
        }
    }
}
