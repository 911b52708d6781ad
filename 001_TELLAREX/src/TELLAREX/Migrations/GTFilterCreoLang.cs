/*
 * Adds a nullable 16-bit FilterCreoLang column to both the system environment table and the
 * project table; existing rows hold null.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "8.0.0.0", 38)]
    public class GTFilterCreoLang : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("FilterCreoLang")
                .AsInt16().Nullable();
            Alter.Table("tblPROJECT").AddColumn("FilterCreoLang")
                .AsInt16().Nullable();
        }
    }
}
