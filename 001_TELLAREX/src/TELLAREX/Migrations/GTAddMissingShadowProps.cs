/*
 * Adds Alias and Comment to TblShadowCustomUser and a Locked flag to TblLdapQuery.
 */
using System;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds missing shadow user and LDAP query columns
    /// </summary>
    [GTMigration("lpe", "10.0.1.0", 84)]
    public class GTAddMissingShadowProps : GTNoBackMigration
    {
        public override void Up()
        {

            //TblShadowCustomUser
            Alter.Table("TblShadowCustomUser").AddColumn("Alias").AsFixedLengthString(5000).Nullable()
                                                     .AddColumn("Comment").AsFixedLengthString(5000).Nullable();

            // Locked is NOT NULL, so existing LDAP query rows get 0 from the default.
            Alter.Table("TblLdapQuery").AddColumn("Locked").AsInt16().NotNullable().WithDefaultValue(0);
        }
    }
}
