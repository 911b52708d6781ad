/*
 * Creates TblShadowUser, keyed by an auto-numbered 64-bit IntId. It has nullable text columns for
 * an ObjectSid, a comment and the three alias columns that TblUSER also carries, plus a BlnLocked
 * flag that defaults to 0.
 */
using System;
using FluentMigrator;
using TELLAREX.Migrations;

namespace TELLAREX.Migrations
{
    [GTMigration("lsu", "6.0.1.0", 15, TransactionBehavior.Default)]
    public class GTAddUserShadow : GTNoBackMigration
    {
        public override void Up()
        {
            CreateUserShadow();
        }

        private void CreateUserShadow()
        {
            // ObjectSid is plain text with no uniqueness constraint, so two rows may hold the same
            // value.
            Create.Table("TblShadowUser")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("ObjectSid").AsFixedLengthString(5000).Nullable()
                .WithColumn("TxtComment").AsFixedLengthString(5000).Nullable()
                .WithColumn("TxtSutAlias").AsFixedLengthString(5000).Nullable()
                .WithColumn("TxtSutAliasShort").AsFixedLengthString(5000).Nullable()
                .WithColumn("TxtSutAliasLong").AsFixedLengthString(5000).Nullable()
                .WithColumn("BlnLocked").AsInt16().WithDefaultValue(0);
        }
    }
}
