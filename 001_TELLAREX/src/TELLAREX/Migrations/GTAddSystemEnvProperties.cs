/*
 * Adds a block of Ced-prefixed settings to the existing TblSYSTEMENV. Eight of the columns are
 * fixed-length 5000-character strings for directories, language, plot file, license server,
 * timeout and files to delete. The other nine are Int16 flags.
 */
using System;
using FluentMigrator;
using FluentMigrator.Expressions;
using FluentMigrator.Runner.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Add new props to TblSYSTEMENV
    /// </summary>
    [GTMigration("xyz", "9.0.0.0", 54, TransactionBehavior.Default)]
    public class GTAddSystemEnvProperties : GTNoBackMigration
    {
        public override void Up()
        {
            // All nine Int16 columns are NotNullable with default 2, and that default fills them
            // in rows that already exist, which a not-null column added to a populated table
            // needs. CedLang and CedTimeoutLicServer are strings, so the language and the timeout
            // are stored as text rather than numbers.
            Alter.Table("TblSYSTEMENV")
                .AddColumn("CedInstallDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedWorkDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedLang").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedUserDir").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedSyncBeforeProjectStart").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedPlotFile").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedLicenseServer").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedShowLics").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedGetUsedBy").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedTimeoutLicServer").AsFixedLengthString(5000).Nullable()
                .AddColumn("CedDelPlotDefs").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedDelSolidPowerDir").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedDelDefaultSettings").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedWritePlotDefs").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedAllowInteraction").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedStoreLayoutFile").AsInt16().NotNullable().WithDefaultValue(2)
                .AddColumn("CedDelFiles").AsFixedLengthString(5000).Nullable();
        }
    }
}
