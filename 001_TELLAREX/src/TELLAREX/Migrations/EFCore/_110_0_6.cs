using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <inheritdoc />
    public partial class _110_0_6 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "DelMapkeysProInAltPath",
                table: "TblSYSTEMCREO");
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "DelMapkeysProInAltPath",
                table: "TblSYSTEMCREO",
                type: "INTEGER",
                nullable: false,
                defaultValue: 2);
        }
    }
}
