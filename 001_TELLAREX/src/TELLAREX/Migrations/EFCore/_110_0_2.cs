/*
 * Moves the SQLite schema one step forward and back. Up creates the custom filter table and adds a
 * non-null integer AncestorType column to the project unit aggregation table, and Down undoes
 * both. The designer partial, which shares this class name, records the model as it stands after
 * Up.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <inheritdoc />
    public partial class _110_0_2 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite autoincrement makes the database assign each new Id on insert and keeps it
            // from reusing Ids of deleted rows.
            migrationBuilder.CreateTable(
                name: "TblCustomFilter",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Locked = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Comment = table.Column<string>(type: "TEXT", nullable: true),
                    Query = table.Column<string>(type: "TEXT", nullable: true),
                    FilterType = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TblCustomFilter", x => x.Id);
                });

            // The column Down drops again (this step's target model has it).
            migrationBuilder.AddColumn<int>(
                name: "AncestorType",
                table: "TblPrjUnitAggregation",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every filter row stored in it, so going down loses
            // that data.
            migrationBuilder.DropTable(
                name: "TblCustomFilter");

            // Rows that existed before Up got 0 in this column from defaultValue, and any values
            // written since are discarded here.
            migrationBuilder.DropColumn(
                name: "AncestorType",
                table: "TblPrjUnitAggregation");
        }
    }
}
