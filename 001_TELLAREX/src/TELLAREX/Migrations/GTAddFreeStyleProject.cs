/*
 * Up calls one helper, which creates the free-style project table: an identity key, seven
 * fixed-length text columns and four 64-bit columns that default to 0.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.0.0", 22)]
    public class GTAddFreeStyleProject : GTNoBackMigration
    {
        public override void Up()
        {
            CreateTableTblFreestyle();
        }

        private void CreateTableTblFreestyle()
        {
            // None of the text columns calls Nullable, so FluentMigrator makes them NOT NULL with
            // no default and each insert must supply all seven. GTAddSyncType later drops and
            // rebuilds this table with most of them nullable.
            Create.Table("TblFreeStyleProject")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("ProjectName").AsFixedLengthString(5000)
                .WithColumn("DisplayName").AsFixedLengthString(5000)
                .WithColumn("Comment").AsFixedLengthString(5000)
                .WithColumn("ProjectDir").AsFixedLengthString(5000)
                .WithColumn("DataDir").AsFixedLengthString(5000)
                .WithColumn("WorkingDir").AsFixedLengthString(5000)
                .WithColumn("Executable").AsFixedLengthString(5000)
                .WithColumn("SortPos").AsInt64().WithDefaultValue(0)
                .WithColumn("Locked").AsInt64().WithDefaultValue(0)
                .WithColumn("Hidden").AsInt64().WithDefaultValue(0)
                .WithColumn("UseProjectGroup").AsInt64().WithDefaultValue(0);
        }
    }
}
