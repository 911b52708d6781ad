/*
 * Creates TblSolidWorksProject with an identity Int64 key and nullable 5000-char text fields.
 * SortPos and Version are required Int16 columns defaulting to 100 and 1. Other migrations here
 * alter this table, so it must exist before they run.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.1.0", 62, TransactionBehavior.Default)]
    public class GTAddSolidWorks : GTNoBackMigration
    {
        public override void Up()
        {
            Create.Table("TblSolidWorksProject")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("Name").AsFixedLengthString(5000).Nullable()
                .WithColumn("DisplayName").AsFixedLengthString(5000).Nullable()
                .WithColumn("Comment").AsFixedLengthString(5000).Nullable()
                .WithColumn("SortPos").AsInt16().NotNullable().WithDefaultValue(100)
                .WithColumn("ProjectImage").AsFixedLengthString(5000).Nullable()
                .WithColumn("ProjectDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Version").AsInt16().NotNullable().WithDefaultValue(1);
        }
    }
}
