/*
 * Adds six nullable fixed-length string columns for sync scheduling to TblSYSTEMENV: SyncHour,
 * SyncMinute and SyncCronType of two characters, and SyncDays, SyncTimeZone and SyncCron of 255.
 * No data is filled in, so existing rows hold NULL in all six.
 */
namespace TELLAREX.Migrations {
    using FluentMigrator;

    [GTMigration("dev1", "6.0.0.0", 4, TransactionBehavior.Default)]
    public class GTAddSyncModes : GTNoBackMigration {
        public override void Up() {
            ModifyTblEnvSys();
        }

        private void ModifyTblEnvSys() {
            Alter.Table("TblSYSTEMENV")
                .AddColumn("SyncHour").AsFixedLengthString(2).Nullable()
                .AddColumn("SyncMinute").AsFixedLengthString(2).Nullable()
                .AddColumn("SyncDays").AsFixedLengthString(255).Nullable()
                .AddColumn("SyncTimeZone").AsFixedLengthString(255).Nullable()
                .AddColumn("SyncCron").AsFixedLengthString(255).Nullable()
                .AddColumn("SyncCronType").AsFixedLengthString(2).Nullable();
        }
    }
}
