/*
 * Removes the TblCustomFilter table when this migration is applied and recreates it when the
 * migration is rolled back. Rolling back restores the table's structure but none of its dropped
 * rows.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <inheritdoc />
    public partial class _110_0_3 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up by rebuilding the table with a long Id that Sqlite autoincrements.
            // GroupView is the only required non-key column, and every text column accepts null.
            migrationBuilder.CreateTable(
                name: "TblCustomFilter",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    FilterName = table.Column<string>(type: "TEXT", nullable: true),
                    PresetId = table.Column<string>(type: "TEXT", nullable: true),
                    GroupView = table.Column<int>(type: "INTEGER", nullable: false),
                    StringView = table.Column<string>(type: "TEXT", nullable: true),
                    FilterData = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the table's only primary-key column.
                    table.PrimaryKey("PK_TblCustomFilter", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No rows are copied elsewhere before the table is dropped.
            migrationBuilder.DropTable(
                name: "TblCustomFilter");
        }
    }
}
