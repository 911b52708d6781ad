/*
 * Adds Content Center columns to TblSYSTEMINV and a ContentCenterDir column to TblInventorProject.
 */
using System;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds Inventor Content Center settings
    /// </summary>
    [GTMigration("lpe", "10.0.1.0", 85)]
    public class GTAddInvContentCenterProps : GTNoBackMigration
    {
        public override void Up()
        {
            // The two flag columns are NOT NULL and default to 2 on existing rows, while the
            // directory stays NULL.
            Alter.Table("TblSYSTEMINV").AddColumn("DelContentCenterLibs").AsInt16().NotNullable().WithDefaultValue(2)
                                                .AddColumn("CopyContentCenterLibs").AsInt16().NotNullable().WithDefaultValue(2)
                                                .AddColumn("ContentCenterDir").AsFixedLengthString(5000).Nullable() ;
            // Each project gets its own nullable ContentCenterDir, separate from the system-level
            // one.
            Alter.Table("TblInventorProject").AddColumn("ContentCenterDir").AsFixedLengthString(5000).Nullable();
        }
    }
}
