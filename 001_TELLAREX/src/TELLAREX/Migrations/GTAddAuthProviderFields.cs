/*
 * Adds three authentication-provider columns to TblSYSTEMENV.
 */
using System;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds System Env authentication provider settings
    /// </summary>
    [GTMigration("lpe", "10.0.1.0", 82)]
    public class GTAddAuthProviderFields : GTNoBackMigration
    {
        public override void Up()
        {
            // AuthProvider is NOT NULL, so existing rows take the default 'Windows User'. The
            // signature text and the binary config column stay NULL until they are set.
            Alter.Table("TblSYSTEMENV").AddColumn("AuthProvider").AsFixedLengthString(5000).NotNullable().WithDefaultValue("Windows User")
                                                 .AddColumn("AuthProviderSignature").AsFixedLengthString(5000).Nullable()
                                                 .AddColumn("AuthProviderConfig").AsBinary().Nullable();
        }
    }
}
