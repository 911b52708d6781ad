/*
 * Adds two NOT NULL integer columns, AlwaysLastUnitOptional on TblSYSTEMENV and IsVisible on
 * TblMultiUnitAggregation. Down drops them again.
 */
#pragma warning disable 162
using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace TELLAREX.Migrations.EFCore;

[SuppressMessage("ReSharper", "InconsistentNaming")]
[SuppressMessage("ReSharper", "IdentifierTypo")]
[SuppressMessage("ReSharper", "StringLiteralTypo")]
[SuppressMessage("ReSharper", "CommentTypo")]
public partial class _111_0_2 : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <summary>
    /// Dropping the columns also discards the value written by the UPDATE in Up, so Down needs no
    /// separate undo for it.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "AlwaysLastUnitOptional",
            table: "TblSYSTEMENV");

        migrationBuilder.DropColumn(
            name: "IsVisible",
            table: "TblMultiUnitAggregation");

    }

    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The column is NOT NULL, so every existing row gets the default 2.
        migrationBuilder.AddColumn<int>(
            name: "AlwaysLastUnitOptional",
            table: "TblSYSTEMENV",
            type: "INTEGER",
            nullable: false,
            defaultValue: 2);

        // Stored as INTEGER, so existing rows get true (1) and stay visible.
        migrationBuilder.AddColumn<bool>(
            name: "IsVisible",
            table: "TblMultiUnitAggregation",
            type: "INTEGER",
            nullable: false,
            defaultValue: true);
        
        // This has to run after the AddColumn above, because the column must already exist. Only
        // the row with Id 1 is set to 0; all other rows keep 2.
        const string sql = "UPDATE TblSYSTEMENV SET AlwaysLastUnitOptional = 0 WHERE Id = 1";
        migrationBuilder.Sql(sql);
    }
}
