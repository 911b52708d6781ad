/*
 * Creates TblSolidWorksProjectEnvAdd for Param/ParamValue pairs per SolidWorks project. ProjectId
 * is nullable and declares no foreign key, so the database does not enforce the link to
 * TblSolidWorksProject.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.1.0", 64, TransactionBehavior.Default)]
    public class GTAddSolidWorksEnvAdd : GTNoBackMigration
    {
        public override void Up()
        {
            Create.Table("TblSolidWorksProjectEnvAdd")
                .WithColumn("ProjectEnvAddId").AsInt64().PrimaryKey().Identity()
                .WithColumn("ProjectId").AsInt64().Nullable()
                .WithColumn("Param").AsFixedLengthString(5000).Nullable()
                .WithColumn("ParamValue").AsFixedLengthString(5000).Nullable();
        }
    }
}
