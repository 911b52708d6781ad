/*
 * Drops the computer-group and user-group tables from the SQLite schema. Down recreates both with
 * their former columns and autoincrementing keys, but the rows removed by Up are not restored, so
 * a rollback leaves both tables empty. The model built for this migration keeps nullable
 * IntComputerGroupId and IntUserGroupId columns on TblCOMPUTER and TblUSER but declares no
 * relationship to either dropped table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TELLAREX.Migrations.EFCore
{
    /// <inheritdoc />
    public partial class _110_0_4 : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping a table removes its rows as well. Neither table is referenced by the other,
            // so the two drops can run in either order.
            migrationBuilder.DropTable(
                name: "TblCOMPUTERGROUP");

            migrationBuilder.DropTable(
                name: "TblUSERGROUP");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rebuilds the table keyed on an autoincrementing IntComputerGroupId. IsDefault is the
            // only non-nullable non-key column, so any insert has to supply it.
            migrationBuilder.CreateTable(
                name: "TblCOMPUTERGROUP",
                columns: table => new
                {
                    IntComputerGroupId = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    BlnLocked = table.Column<int>(type: "INTEGER", nullable: true),
                    IntSysEnvId = table.Column<long>(type: "INTEGER", nullable: true),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    TxtComment = table.Column<string>(type: "TEXT", nullable: true),
                    TxtGroupName = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TblCOMPUTERGROUP", x => x.IntComputerGroupId);
                });

            // Same column layout as the computer-group table, keyed on IntUserGroupId instead.
            migrationBuilder.CreateTable(
                name: "TblUSERGROUP",
                columns: table => new
                {
                    IntUserGroupId = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    BlnLocked = table.Column<int>(type: "INTEGER", nullable: true),
                    IntSysEnvId = table.Column<long>(type: "INTEGER", nullable: true),
                    IsDefault = table.Column<bool>(type: "INTEGER", nullable: false),
                    TxtComment = table.Column<string>(type: "TEXT", nullable: true),
                    TxtGroupName = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TblUSERGROUP", x => x.IntUserGroupId);
                });
        }
    }
}
