/*
 * Adds four nullable columns to the existing TblSYSTEMENV: two fixed-length path strings and two
 * Int16 location values, which stay null in rows that already exist.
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
    [GTMigration("xyz", "9.0.2.0", 75, TransactionBehavior.Default)]
    public class GTAddInventorConfigLocation : GTNoBackMigration
    {
        public override void Up()
        {
            // These names must not match columns that other migrations add to this table, or the
            // ALTER fails.
            Alter.Table("TblSYSTEMENV")
                .AddColumn("InvConfigPath").AsFixedLengthString(5000).Nullable()
                .AddColumn("InvUiPath").AsFixedLengthString(5000).Nullable()
                .AddColumn("InvConfigLocation").AsInt16().Nullable()
                .AddColumn("InvUiLocation").AsInt16().Nullable();
        }
    }
}
