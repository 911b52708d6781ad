/*
 * Adds a nullable 32-bit LicenseAutoCheckin column to the system environment table; existing rows
 * hold null.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.1.0", 47)]
    public class GTAddAutoCheckInTime : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("LicenseAutoCheckin").AsInt32().Nullable();
        }
    }
}
