/*
 * Extends CEDProject with six more columns and creates CEDProjectEnvAdd for Param/ParamValue
 * pairs, so it expects CEDProject to exist already, as GTAddCreoElementsDirect creates it.
 */
using FluentMigrator;
namespace TELLAREX.Migrations
{
    [GTMigration("jdo", "9.0.0.0", 51, TransactionBehavior.Default)]
    public class GTAddMoreCedProperties : GTNoBackMigration
    {
        public override void Up()
        {
            // The non-null columns carry defaults, so rows already in CEDProject get Version 1,
            // Type 0 and Hidden 0 when they are added.
            Alter.Table("CEDProject")
                .AddColumn("Version").AsInt16().NotNullable().WithDefaultValue(1)
                .AddColumn("Type").AsInt16().NotNullable().WithDefaultValue(0)
                .AddColumn("WorkDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("Hidden").AsInt16().NotNullable().WithDefaultValue(0)
                .AddColumn("ProjectImage").AsFixedLengthString(5000).Nullable()
                .AddColumn("DisplayName").AsFixedLengthString(5000).Nullable();

            Create.Table("CEDProjectEnvAdd")
                .WithColumn("CedProjectEnvAddId").AsInt64().PrimaryKey().Identity()
                .WithColumn("CedProjectId").AsInt64().Nullable()
                .WithColumn("Param").AsFixedLengthString(5000).Nullable()
                .WithColumn("ParamValue").AsFixedLengthString(5000).Nullable();

        }
    }
}
