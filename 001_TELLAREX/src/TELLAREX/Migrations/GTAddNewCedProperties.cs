using FluentMigrator;
namespace TELLAREX.Migrations
{
    [GTMigration("jdo", "9.0.0.0", 52, TransactionBehavior.Default)]
    public class GTAddNewCedProperties : GTNoBackMigration
    {
        public override void Up()
        {
            // Rows already in CEDProject receive SyncBeforeProjectStart 2 when the column is
            // added, and InstallDir stays null.
            Alter.Table("CEDProject").AddColumn("SyncBeforeProjectStart").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("InstallDir").AsFixedLengthString(5000).Nullable();
        }
    }
}
