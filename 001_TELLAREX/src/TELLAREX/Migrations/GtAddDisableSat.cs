/*
 * Adds a nullable 32-bit DisableSatServer column to the system environment table; existing rows
 * hold null.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.1.0", 33)]
    public class GTAddDisableSat : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("DisableSatServer").AsInt32().Nullable();
        }
    }
}
