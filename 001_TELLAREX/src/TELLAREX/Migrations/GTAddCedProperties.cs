/*
 * Adds three nullable fixed-length string columns of 5000 characters, ProjectDir, UserDir and
 * Lang, to the CEDProject table, and existing rows hold NULL in each.
 */
namespace TELLAREX.Migrations {
    using FluentMigrator;

    [GTMigration("dev2", "9.0.0.0", 53, TransactionBehavior.Default)]
    public class GTAddCedProperties : GTNoBackMigration {
        public override void Up() {
            Alter.Table("CEDProject")
                .AddColumn("ProjectDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("UserDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("Lang").AsFixedLengthString(5000).Nullable();
        }
    }
}
