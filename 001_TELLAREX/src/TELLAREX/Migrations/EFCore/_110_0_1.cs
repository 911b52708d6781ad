/*
 * Migrates the SQLite schema. Up adds the TblPrjUnitAggregation table and, on TblUSERGROUP and
 * TblCOMPUTERGROUP, swaps the IntSystemDetailId column for a required IsVisible flag. Down undoes
 * both changes, but it cannot bring back the values those dropped columns held.
 */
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
            // Downgrading deletes every row written to this table since Up ran.
            migrationBuilder.DropTable(
                name: "TblPrjUnitAggregation");

            // Downgrading discards each group's IsVisible value.
            migrationBuilder.DropColumn(
                name: "IsVisible",
                table: "TblUSERGROUP");

            migrationBuilder.DropColumn(
                name: "IsVisible",
                table: "TblCOMPUTERGROUP");

            // This column is re-added as nullable with no default, so existing rows come back
            // holding null rather than their earlier values.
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
            // The table Down drops again: this step's target model has it, without AncestorType
            // (_110_0_2 adds that).
            migrationBuilder.CreateTable(
                name: "TblPrjUnitAggregation",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AncestorId = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemId = table.Column<long>(type: "INTEGER", nullable: false),
                    ItemType = table.Column<int>(type: "INTEGER", nullable: false),
                    Locked = table.Column<int>(type: "INTEGER", nullable: false),
                    PrjType = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only key here, so nothing stops two rows from repeating the same
                    // AncestorId and ItemId pair.
                    table.PrimaryKey("PK_TblPrjUnitAggregation", x => x.Id);
                });

            // Dropping this column loses its values for good; Down cannot restore them.
            migrationBuilder.DropColumn(
                name: "IntSystemDetailId",
                table: "TblUSERGROUP");

            migrationBuilder.DropColumn(
                name: "IntSystemDetailId",
                table: "TblCOMPUTERGROUP");

            // The column is non-null, so existing rows need a value; the default of true (stored
            // as 1) keeps each existing user group visible.
            migrationBuilder.AddColumn<bool>(
                name: "IsVisible",
                table: "TblUSERGROUP",
                type: "INTEGER",
                nullable: false,
                defaultValue: true);

            // As above, existing computer groups start out visible.
            migrationBuilder.AddColumn<bool>(
                name: "IsVisible",
                table: "TblCOMPUTERGROUP",
                type: "INTEGER",
                nullable: false,
                defaultValue: true);
        }
    }
}
