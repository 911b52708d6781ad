using FluentMigrator;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// What the first EF migration (_110_0_1) already has in its model but no earlier migration
    /// creates: the sync servers of a system environment (filled by GTDbWorker.UpdateSyncServer from
    /// 10.0.2.0 on), a sync server's configuration file and the free-style system environment.
    /// The columns are those of _110_0_1's target model.
    /// </summary>
    [GTMigration("dev", "10.0.2.0", 88)]
    public class GTAddEfModelBase : GTNoBackMigration
    {
        public override void Up()
        {
            Create.Table("TblSYNCSERVERENVRELATION")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("Active").AsInt32().WithDefaultValue(0)
                .WithColumn("EnvId").AsInt64().Nullable()
                .WithColumn("Position").AsInt32().Nullable()
                .WithColumn("SyncServerIntId").AsInt64().Nullable();

            Alter.Table("TblSYNCSERVER")
                .AddColumn("ConfigFile").AsBinary().Nullable()
                .AddColumn("ConfigFileName").AsString(5000).Nullable();

            Create.Table("TblFreeStyleSystemEnv")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("SystemEnvId").AsInt64();
        }
    }
}
