/*
 * Adds a required IsMain flag and a nullable RestBase string to the sync server table, then marks
 * server 1 as main.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.1.0", 29)]
    public class GTSatelliteServer : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYNCSERVER").AddColumn("IsMain").AsInt16().WithDefaultValue(0).NotNullable();
            Alter.Table("TblSYNCSERVER").AddColumn("RestBase").AsString(5000).Nullable();
            // Every other existing row keeps IsMain at its default of 0.
            Execute.Sql("UPDATE TblSYNCSERVER SET IsMain=1 Where IntID=1");
        }
    }

}
