/*
 * Adds two nullable text columns, TenantId and TenantShortName, to TblGARDENORLicServer on
 * upgrade, and drops them again on rollback, matching the license-server entity in the target
 * model.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <inheritdoc />
    public partial class _111_0_5 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns discards any tenant values stored in them, so a later Up
            // starts from null again.
            migrationBuilder.DropColumn(
                name: "TenantId",
                table: "TblGARDENORLicServer");

            migrationBuilder.DropColumn(
                name: "TenantShortName",
                table: "TblGARDENORLicServer");
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable and has no default, so existing rows get null.
            migrationBuilder.AddColumn<string>(
                name: "TenantId",
                table: "TblGARDENORLicServer",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TenantShortName",
                table: "TblGARDENORLicServer",
                type: "TEXT",
                nullable: true);
        }
    }
}
