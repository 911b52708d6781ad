/*
 * Creates tables for Creo license files, Creo license servers and PSF aggregation, then adds a
 * PsfAggregationType column to TblSYSTEMENV and TblPROJECT. Up only sets the order of these calls:
 * the three table creations run first, then the two column additions. No step reads or copies
 * existing data, so the new tables start empty.
 */
using System;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds Dynamic Psf Selection and Creo License and Server Selection
    /// </summary>
    [GTMigration("lsu", "7.0.0.0", 20)]
    public class GTAddDynamicPsfAndLicServer : GTNoBackMigration
    {
        public override void Up()
        {
            CreateTableCreoLicenseFiles();
            CreateTableCreoLicServer();

            CreateTableTblPsfFileAggregation();

            MigrateSystemEnvs();
            MigrateProjects();
        }

        #region Table Migration
        // create license migration
        private void CreateTableCreoLicenseFiles()
        {
            // PsfKeyName is nullable text and Locked defaults to 0. TblCreoLicServer below uses
            // the same layout, with CreoLicServer in place of PsfKeyName.
            Create.Table("TblCreoLicFiles")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("DisplayName").AsFixedLengthString(5000).Nullable()
                .WithColumn("Comment").AsFixedLengthString(5000).Nullable()
                .WithColumn("PsfKeyName").AsFixedLengthString(5000).Nullable()
                .WithColumn("Locked").AsInt16().WithDefaultValue(0);
        }

        // create server migration
        private void CreateTableCreoLicServer()
        {
            Create.Table("TblCreoLicServer")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("DisplayName").AsFixedLengthString(5000).Nullable()
                .WithColumn("Comment").AsFixedLengthString(5000).Nullable()
                .WithColumn("CreoLicServer").AsFixedLengthString(5000).Nullable()
                .WithColumn("Locked").AsInt16().WithDefaultValue(0);
        }

        private void CreateTableTblPsfFileAggregation()
        {
            // Each row links a PsfKeyId to a UserId with an AccessType. All three columns are
            // Int64 and default to 0.
            Create.Table("TblPsfFileAggregation")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("PsfKeyId").AsInt64().WithDefaultValue(0)
                .WithColumn("UserId").AsInt64().WithDefaultValue(0)
                .WithColumn("AccessType").AsInt64().WithDefaultValue(0);
        }
        #endregion


        #region Tables MIGRATIONS
        private void MigrateProjects()
        {
            // Existing projects get PsfAggregationType 0 through the column default, the same
            // value that existing system envs get.
            Alter.Table("TblPROJECT").AddColumn("PsfAggregationType").AsInt16().WithDefaultValue(0);
        }

        private void MigrateSystemEnvs()
        {
            Alter.Table("TblSYSTEMENV").AddColumn("PsfAggregationType").AsInt16().WithDefaultValue(0);
        }

        #endregion
    }
}
