/*
 * Adds a 16-bit SortPos column, defaulting to 0, to two tables. Each table has its own helper, and
 * Up calls them in a fixed order: license files first, then license servers.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.0.0", 21)]
    public class GTAddSortForPsfAndServer : GTNoBackMigration
    {
        public override void Up()
        {
            CreateTableCreoLicenseFiles();
            CreateTableTblPsfFileAggregation();
        }

        /// <summary>
        /// Alters TblCreoLicFiles by adding SortPos; it creates no table.
        /// </summary>
        private void CreateTableCreoLicenseFiles()
        {
            Alter.Table("TblCreoLicFiles")
                .AddColumn("SortPos").AsInt16().WithDefaultValue(0);
        }

        /// <summary>
        /// Adds SortPos to TblCreoLicServer; no aggregation table is touched.
        /// </summary>
        private void CreateTableTblPsfFileAggregation()
        {
            Alter.Table("TblCreoLicServer")
                .AddColumn("SortPos").AsInt16().WithDefaultValue(0);
        }
    }
}
