/*
 * Runs raw SQLite statements that seed one row in TblCustomProjectGroup and then reset the mapkey
 * columns of TblSYSTEMCREO; Down is empty, so reverting leaves this data in place.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <inheritdoc />
    public partial class _110_0_10 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            
            // INSERT OR REPLACE replaces any existing row with IntId 0, so only one such row can
            // exist.
            string updateSql = @"INSERT OR REPLACE INTO TblCustomProjectGroup(IntId, Name, Pos, GroupType) VALUES(0, 'Favorites', -1, -1);";
            migrationBuilder.Sql(updateSql);
            
            string updateSql2 = @"UPDATE TblSYSTEMCREO SET ExtractMapkeysPro = 3, ExtractMapkeysSup = 2, DelMapkeysProInAltPath = 2, DelMapkeysProInHome = 2, DelMapkeysProInText = 2";
            migrationBuilder.Sql(updateSql2);

            // Must follow updateSql2, which sets every row; this then overrides only row Id 1.
            string updateSql3 = @"UPDATE TblSYSTEMCREO SET ExtractMapkeysPro = 1, ExtractMapkeysSup = 1, DelMapkeysProInAltPath = 1, DelMapkeysProInHome = 1, DelMapkeysProInText = 1 WHERE Id = 1";
            migrationBuilder.Sql(updateSql3);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
