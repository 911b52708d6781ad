/*
 * Creates shadow tables for custom users and custom groups, plus a table that associates users
 * with groups.
 */
using System;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds shadow user and group tables
    /// </summary>
    [GTMigration("lpe", "10.0.1.0", 83)]
    public class GTAddWtShadowTables : GTNoBackMigration
    {
        /// <summary>
        /// In both shadow tables, IntId is the identity key and Id is a separate required text
        /// column. Locked, and IsSelected on groups, are NOT NULL with default 0.
        /// </summary>
        public override void Up()
        {
            //TblShadowCustomUser
            Create.Table("TblShadowCustomUser")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("Id").AsFixedLengthString(5000).NotNullable()
                .WithColumn("Name").AsFixedLengthString(5000).Nullable()
                .WithColumn("AlternateUserName1").AsFixedLengthString(5000).Nullable()
                .WithColumn("FullName").AsFixedLengthString(5000).Nullable()
                .WithColumn("Email").AsFixedLengthString(5000).Nullable()
                .WithColumn("Locked").AsInt16().NotNullable().WithDefaultValue(0);

            //TblShadowCustomGroup
            Create.Table("TblShadowCustomGroup")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("Id").AsFixedLengthString(5000).NotNullable()
                .WithColumn("Name").AsFixedLengthString(5000).Nullable()
                .WithColumn("Description").AsFixedLengthString(5000).Nullable()
                .WithColumn("Locked").AsInt16().NotNullable().WithDefaultValue(0)
                .WithColumn("IsSelected").AsInt16().NotNullable().WithDefaultValue(0);

            // UserId and GroupId are required text, the same type as the shadow tables' Id columns
            // rather than their Int64 IntId keys. No foreign key is declared, so nothing here
            // checks that a referenced user or group exists.
            Create.Table("TblCustomUserGroupAssoc")
               .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
               .WithColumn("UserId").AsFixedLengthString(5000).NotNullable()
               .WithColumn("GroupId").AsFixedLengthString(5000).NotNullable();
        }
    }
}
