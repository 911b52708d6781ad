/*
 * Adds the alternative-path columns to TblSYSTEMCREO.
 */
using System;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds Creo alternative path settings
    /// </summary>
    [GTMigration("lpe", "10.0.0.0", 80)]
    public class GTAddCreoAltPath : GTNoBackMigration
    {
        public override void Up()
        {
            // AltPath may be NULL. The two flag columns are NOT NULL, and existing rows get 2
            // through their default.
            Alter.Table("TblSYSTEMCREO").AddColumn("AltPath").AsFixedLengthString(5000).Nullable()
                                                .AddColumn("UseAltPath").AsInt16().NotNullable().WithDefaultValue(2)
                                                .AddColumn("DelConfigSupInAltPath").AsInt16().NotNullable().WithDefaultValue(2);
        }
    }
}
