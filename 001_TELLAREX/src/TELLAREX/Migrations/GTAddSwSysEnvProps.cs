/*
 * Adds two nullable 5000-char text columns, SwUserConfigDir and SwUserConfigSldreg, to
 * TblSYSTEMENV.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.1.0", 66, TransactionBehavior.Default)]
    public class GTAddSwSysEnvProps : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("SwUserConfigDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("SwUserConfigSldreg").AsFixedLengthString(5000).Nullable();
        }
    }
}
