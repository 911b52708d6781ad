using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <inheritdoc />
    public partial class _110_0_1 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "TblPrjUnitAggregation");

            migrationBuilder.DropColumn(
                name: "IsVisible",
                table: "TblUSERGROUP");

            migrationBuilder.DropColumn(
                name: "IsVisible",
                table: "TblCOMPUTERGROUP");

            // Re-added as nullable because the earlier values cannot be recovered, and every
            // existing row receives null.
            migrationBuilder.AddColumn<long>(
                name: "IntSystemDetailId",
                table: "TblUSERGROUP",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<long>(
                name: "IntSystemDetailId",
                table: "TblCOMPUTERGROUP",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values in this column are discarded here; running Down re-adds it empty, so they are
            // not restored.
            migrationBuilder.DropColumn(
                name: "IntSystemDetailId",
                table: "TblUSERGROUP");

            migrationBuilder.DropColumn(
                name: "IntSystemDetailId",
                table: "TblCOMPUTERGROUP");

            // Existing rows get true, so groups that were already present stay visible after the
            // upgrade; a non-null column needs a default to fill them.
            migrationBuilder.AddColumn<bool>(
                name: "IsVisible",
                table: "TblUSERGROUP",
                type: "INTEGER",
                nullable: false,
                defaultValue: true);

            migrationBuilder.AddColumn<bool>(
                name: "IsVisible",
                table: "TblCOMPUTERGROUP",
                type: "INTEGER",
                nullable: false,
                defaultValue: true);
        }
    }
}
