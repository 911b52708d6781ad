/*
 * Creates the access-group tables and fills them from the older right-group and project-group
 * tables. Up creates the tables before migrating because FluentMigrator runs the queued steps in
 * the order Up declares them, and the inserts need the tables to exist. Each old group becomes a
 * TblAccessGroup row that keeps its old key in OldId and is tagged by GroupType: 2 for right
 * groups and 3 for project groups. The member inserts use these two columns to map old user
 * associations to the new group ids.
 */
using System;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Adds Access Groups
    /// </summary>
    [GTMigration("lsu", "6.0.1.0", 17)]
    public class GTAddAccessGroups : GTNoBackMigration
    {
        public override void Up()
        {
            CreateTables();
            MigrateOldGroups();
        }

        #region MIGRATE PREVIOUS DATA

        /// <summary>
        /// The member inserts find each association's new group with a correlated subquery on
        /// GroupType and OldId, and every member row gets AccessType 1. If no group matches,
        /// IntGroupId is NULL, and the cleanup delete removes those rows along with any negative
        /// ids. Associations whose old group id is NULL or not above zero are never inserted.
        /// </summary>
        private void MigrateOldGroups()
        {
            // Seeds TblGardenorStatus with one row whose GardenorStatusType and IntValue are both
            // 0.
            Execute.Sql("INSERT INTO TblGardenorStatus(GardenorStatusType, IntValue) Values (0,0); ");
            //create right group
            Execute.Sql(@"INSERT INTO TblAccessGroup(TxtGroupName, TxtComment, BlnLocked, OldId, GroupType) 
                        SELECT TxtRightGroupName, TxtComment, BlnLocked, IntRightGroupId, 2 FROM TblRightGroups; ");
            //project group
            Execute.Sql(@"INSERT INTO TblAccessGroup(TxtGroupName, TxtComment, BlnLocked, OldId, GroupType) 
                        SELECT TxtProjectGroupName, TxtComment, BlnLocked, IntProjectGroupId, 3 FROM TblPROJECTGROUP; ");

            //Migrate rights
            Execute.Sql(@"INSERT INTO TblAccessGroupMember (
                                     IntGroupId,
                                     IntMemberId,
                                     AccessType
                                 )
                                 SELECT (
                                            SELECT IntId
                                              FROM TblAccessGroup b,
                                                   TblRightGroups c
                                             WHERE b.GroupType = 2 AND 
                                                   b.OldId = a.IntRightGroupId AND 
                                                   c.IntRightGroupId == b.OldId AND 
                                                   c.IntRightGroupId == a.IntRightGroupId
                                        ),
                                        a.IntUserId,
                                        1
                                   FROM TblUserRightGroupAssociation a
                                  WHERE a.IntRightGroupId NOT NULL AND 
                                        a.IntRightGroupId > 0;");

            //Migrate projects
            Execute.Sql(@"INSERT INTO TblAccessGroupMember(
                IntGroupId,
                IntMemberId,
                AccessType
            )
            SELECT(
                SELECT IntId
                FROM TblAccessGroup b,
                                    TblPROJECTGROUP c
                WHERE b.GroupType = 3 AND
            b.OldId = a.IntProjectGroupId AND
            c.IntProjectGroupId == b.OldId AND
            c.IntProjectGroupId == a.IntProjectGroupId
                ),
            a.IntUserId,
            1
            FROM tblPROJECTGROUPDETAILS a
                WHERE a.IntProjectGroupId NOT NULL AND
            a.IntProjectGroupId > 0;");

            // clean
            Execute.Sql("DELETE FROM TblAccessGroupMember WHERE IntGroupId IS NULL OR IntGroupId < 0");
            // Runs only after all inserts and the cleanup, so TblUnit is emptied once the groups
            // and members are in place.
            Execute.Sql("DELETE FROM TblUnit;");
        }

        /// <summary>
        /// Drops TblUnitAccess and creates four tables. Apart from each IntId, the id and key
        /// columns are Int16, so OldId, IntGroupId, IntMemberId, GroupId and UserId can hold values
        /// only up to 32767.
        /// </summary>
        private void CreateTables()
        {
            //Create
            Delete.Table("TblUnitAccess");
            // GroupType and OldId here are the columns that the member inserts and the later usage
            // migration match on.
            Create.Table("TblAccessGroup")
               .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
               .WithColumn("GroupType").AsInt16().WithDefaultValue(0)
               .WithColumn("TxtGroupName").AsFixedLengthString(5000).Nullable()
               .WithColumn("TxtComment").AsFixedLengthString(5000).Nullable()
               .WithColumn("OldId").AsInt16().WithDefaultValue(0)
               .WithColumn("BlnLocked").AsInt16().WithDefaultValue(0);

            Create.Table("TblAccessGroupMember")
               .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
               .WithColumn("AccessType").AsInt16().WithDefaultValue(0)
               .WithColumn("IntGroupId").AsInt16().Nullable()
               .WithColumn("IntMemberId").AsInt16().Nullable();

            Create.Table("TblAccessGroupUsage")
               .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
               .WithColumn("GroupId").AsInt16().WithDefaultValue(0)
               .WithColumn("UsageType").AsInt16().Nullable()
               .WithColumn("UserId").AsInt16().Nullable();

            Create.Table("TblGardenorStatus")
              .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
              .WithColumn("GardenorStatusType").AsInt16().WithDefaultValue(0)
              .WithColumn("IntValue").AsInt16().WithDefaultValue(0)
              .WithColumn("TxtValue").AsFixedLengthString(5000).Nullable();
        }
        #endregion
    }
}
