/*
 * Extends CEDProject with license and directory settings. The path-like and timeout columns are
 * nullable 5000-char strings. ShowLics and GetUsedBy are required Int16 columns defaulting to 2,
 * so existing rows are filled on upgrade.
 */
using System;
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.0.0", 55, TransactionBehavior.Default)]
    public class GTAddCedProps : GTNoBackMigration
    {
        public override void Up()
        {
            Alter.Table("CEDProject")
                .AddColumn("CorpDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("SiteDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("LicServer").AsFixedLengthString(5000).Nullable()
                .AddColumn("ShowLics").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("GetUsedBy").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("TimeoutLicServer").AsFixedLengthString(5000).Nullable();
        }
    }
}
