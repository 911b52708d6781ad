/*
 * Adds four nullable Int16 columns for add-in handling to the existing TblSYSTEMENV, and rows that
 * already exist get null in each.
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
    [GTMigration("xyz", "9.0.2.0", 76, TransactionBehavior.Default)]
    public class GTCleanUpDatabase : GTNoBackMigration
    {
        public override void Up()
        {
            // None of these columns has a default, so code reading them sees null until a value is
            // written.
            Alter.Table("TblSYSTEMENV")
                .AddColumn("DelInvAddInsIndependent").AsInt16().Nullable()
                .AddColumn("DelInvAddInsDependent").AsInt16().Nullable()
                .AddColumn("CopyInvAddIns").AsInt16().Nullable()
                .AddColumn("InvAddInLocation").AsInt16().Nullable();
        }
    }
}
