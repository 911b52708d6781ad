/*
 * Adds the same nine settings twice: per project on CEDProject and on TblSYSTEMENV, where each
 * name carries a Ced prefix. UseTsPro defaults to 2 and UsePdm to 0 in both tables. The other
 * seven are nullable 5000-char strings.
 */
using System;
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev1", "9.0.0.0", 57, TransactionBehavior.Default)]
    public class GTAddMoreCedProps : GTNoBackMigration
    {
        public override void Up()
        {
            // Both Int16 flags are NotNullable with defaults, which lets the ALTER succeed on a
            // table that already has rows.
            Alter.Table("CEDProject")
                .AddColumn("UseTsPro").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("TsProDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("SolidPowerParts").AsFixedLengthString(5000).Nullable()
                .AddColumn("UsePdm").AsInt16().NotNullable().WithDefaultValue(0)
                .AddColumn("WmdtProfile").AsFixedLengthString(5000).Nullable()
                .AddColumn("WmdtDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("WmdtDirCustom").AsFixedLengthString(5000).Nullable()
                .AddColumn("WgmHome").AsFixedLengthString(5000).Nullable()
                .AddColumn("JavaHome").AsFixedLengthString(5000).Nullable();


            // The names are the CEDProject ones with a Ced prefix, and the types and defaults
            // match one for one.
            Alter.Table("TblSYSTEMENV")
                .AddColumn("CedUseTsPro").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedTsProDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedSolidPowerParts").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedUsePdm").AsInt16().NotNullable().WithDefaultValue(0)
                .AddColumn("CedWmdtProfile").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedWmdtDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedWmdtDirCustom").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedWgmHome").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedJavaHome").AsFixedLengthString(5000).Nullable();
        }
    }
}
