/*
 * Replaces right groups with TblRoleRightAssoc, which ties a role straight to a right and a
 * TxTValue. It also adds a nullable Color column to TblAccessGroup. An INSERT…SELECT copies
 * existing data before both old tables are dropped.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev2", "9.0.0.0", 58, TransactionBehavior.Default)]
    public class GTNewRoleConcept : GTNoBackMigration
    {
        /// <summary>
        /// Creates the tables neccessary for the db in the db.
        /// </summary>
        public override void Up()
        {
            Alter.Table("TblAccessGroup").AddColumn("Color").AsString(100).Nullable();

            Create.Table("TblRoleRightAssoc")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("RoleId").AsInt64().NotNullable()
                .WithColumn("RightId").AsInt64().NotNullable()
                .WithColumn("TxTValue").AsInt64().NotNullable();

            // Locked right groups are deleted first and are not migrated.
            Execute.Sql("Delete From TblRightGroups Where BlnLocked=1");
            // c.GroupId becomes the role. A type 2 usage row links it through UserId to a right
            // group, whose association rows supply RightId and TxTValue.
            Execute.Sql(@"INSERT INTO TblRoleRightAssoc(RoleId, TxTValue, RightId) 
                                SELECT c.GroupId, b.TxTValue, b.IntRightId FROM TblRightGroups a, TblRightRightGroupAssociation b,  TblAccessGroupUsage c
                                Where a.IntRightGroupId == b.IntRightGroupId
                                AND c.UserId==a.IntRightGroupId
                                AND c.UsageType==2");
            Delete.Table("TblRightRightGroupAssociation");
            Delete.Table("TblRightGroups");

            // The type 2 usage rows were only needed for the copy above and are removed once it is
            // done.
            Execute.Sql("Delete From TblAccessGroupUsage Where UsageType==2");

            // A role reached through several groups can receive the same right more than once.
            // This keeps the smallest rowid per RoleId/RightId pair, so the first copied TxTValue
            // stays.
            Execute.Sql("DELETE FROM TblRoleRightAssoc WHERE rowid NOT IN ( SELECT MIN(rowid) FROM TblRoleRightAssoc GROUP BY RoleId, RightId)");
        }
    }
}
