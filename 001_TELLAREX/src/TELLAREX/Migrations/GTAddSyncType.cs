/*
 * Adds a 64-bit SyncType column, defaulting to 0, to the sync server table. It then drops the
 * free-style project table and rebuilds it with nullable optional fields and a CustomImage column.
 */
using FluentMigrator;

namespace TELLAREX.Migrations
{
    [GTMigration("dev", "7.0.0.0", 24)]
    public class GTAddSyncType : GTNoBackMigration
    {
        public override void Up()
        {
            ModifySyncServer();
            RecreateFreeStyleTable();
        }
        private void ModifySyncServer()
        {
            Alter.Table("TblSYNCSERVER").AddColumn("SyncType").AsInt64().WithDefaultValue(0);
        }

        private void RecreateFreeStyleTable()
        {
            // The drop discards every existing free-style row, and nothing copies the data into
            // the rebuilt table.
            Delete.Table("TblFreeStyleProject");

            // Among the text columns, only ProjectName and DisplayName stay NOT NULL, so an insert
            // needs just those two. CustomImage is declared here because the drop removed the
            // column that GTAddImageToFreeStyleProject had added.
            Create.Table("TblFreeStyleProject")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("ProjectName").AsFixedLengthString(5000)
                .WithColumn("DisplayName").AsFixedLengthString(5000)
                .WithColumn("Comment").AsFixedLengthString(5000).Nullable()
                .WithColumn("ProjectDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("DataDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("WorkingDir").AsFixedLengthString(5000).Nullable()
                .WithColumn("Executable").AsFixedLengthString(5000).Nullable()
                .WithColumn("SortPos").AsInt64().WithDefaultValue(0)
                .WithColumn("Locked").AsInt64().WithDefaultValue(0)
                .WithColumn("Hidden").AsInt64().WithDefaultValue(0)
                .WithColumn("UseProjectGroup").AsInt64().WithDefaultValue(0)
                .WithColumn("CustomImage").AsFixedLengthString(5000).Nullable();
        }
    }

}
