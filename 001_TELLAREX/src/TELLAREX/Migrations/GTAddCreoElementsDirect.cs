/*
 * Creates the CEDProject table with an auto-incrementing Int64 key, nullable 5000-character text
 * columns and three non-null Int16 columns. Only Up is defined, so this migration has no step that
 * drops the table again.
 */
using FluentMigrator;
namespace TELLAREX.Migrations
{
    [GTMigration("jdo", "9.0.0.0", 50, TransactionBehavior.Default)]
    public class GTAddCreoElementsDirect : GTNoBackMigration
    {
        public override void Up()
        {
            Create.Table("CEDProject")
                .WithColumn("Id")
                .AsInt64()
                .PrimaryKey()
                .Identity()
                .WithColumn("Name").AsFixedLengthString(5000).Nullable()
                .WithColumn("Comment").AsFixedLengthString(5000).Nullable()
                .WithColumn("Locked").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("SortPos").AsInt16().NotNullable().WithDefaultValue(100)
                .WithColumn("UseGroups").AsInt16().NotNullable().WithDefaultValue(0);
        }
    }
}
