/*
 * Creates TblLdapQuery, keyed by an auto-numbered 64-bit IntId, with two nullable 5000-character
 * fixed-length text columns, Query and Comment; only Up is defined.
 */
using System;
using FluentMigrator;
using TELLAREX.Migrations;

namespace TELLAREX.Migrations
{
    [GTMigration("lsu", "6.0.1.0", 16, TransactionBehavior.Default)]
    public class GTAddLdapQuery : GTNoBackMigration
    {
        public override void Up()
        {
            CreateLdapQuery();
        }

        private void CreateLdapQuery()
        {
            Create.Table("TblLdapQuery")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("Query").AsFixedLengthString(5000).Nullable()
                .WithColumn("Comment").AsFixedLengthString(5000).Nullable();
        }
    }
}
