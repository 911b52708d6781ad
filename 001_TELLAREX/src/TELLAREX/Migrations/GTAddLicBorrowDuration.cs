/*
 * Adds nullable DefaultLicBorrowDuration and MaxLicBorrowDuration columns to both TblSYSTEMENV and
 * TblPROJECT.
 */
using System;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds Lic Borrow duration
    /// </summary>
    [GTMigration("lsu", "6.0.2.0", 19)]
    public class GTAddLicBorrowDuration : GTNoBackMigration
    {
        public override void Up()
        {
            MigrateSystemEnvs();
            MigrateProjects();
        }


        #region Tables MIGRATIONS
        private void MigrateProjects()
        {
            // No default is given, so existing projects hold NULL for both durations. As Int16
            // columns they can store at most 32767.
            Alter.Table("TblPROJECT").AddColumn("DefaultLicBorrowDuration").AsInt16().Nullable();
            Alter.Table("TblPROJECT").AddColumn("MaxLicBorrowDuration").AsInt16().Nullable();
        }

        private void MigrateSystemEnvs()
        {
            // The system-env pair matches the project pair in name, type and nullability.
            Alter.Table("TblSYSTEMENV").AddColumn("DefaultLicBorrowDuration").AsInt16().Nullable();
            Alter.Table("TblSYSTEMENV").AddColumn("MaxLicBorrowDuration").AsInt16().Nullable();
        }

        #endregion
    }
}
