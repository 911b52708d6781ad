/*
 * Builds a rights-group schema of three tables and seeds it with two groups. Up first creates
 * TblRightGroups and the two association tables, then CreateStandardAdminGroup runs raw SQL that
 * inserts into all three. TblRightRightGroupAssociation pairs a group id with a right id and a
 * text value, and TblUserRightGroupAssociation pairs a group id with a user id. Group 1, Everyone,
 * and group 2, Administrator, each get a value for right ids 0 through 9 and one user row with
 * user id -1.
 */
using System;
using FluentMigrator;
using FluentMigrator.Builders.Create.Table;

namespace TELLAREX.Migrations
{
    [GTMigration("jdo", "6.0.0.0", 3)]
    public class GTAddUserRightsMigration : GTNoBackMigration
    {
        public override void Up()
        {
            CreateRightGroup();
            CreateUserRightGroupAssociation();
            CreateRightRightGroupAssociation();
            // Must stay after the three Create.Table calls, because its inserts write into each of
            // those tables and FluentMigrator runs the queued expressions in the order they were
            // added.
            CreateStandardAdminGroup();
        }

        /// <summary>
        /// BlnLocked is an Int16 column defaulting to 0, which the seed inserts rely on since they
        /// omit it. The text columns are fixed-length, so a stored name such as Everyone may come
        /// back padded with spaces to 50 characters.
        /// </summary>
        private void CreateRightGroup()
        {
            Create.Table("TblRightGroups")
                .WithColumn("IntRightGroupId").AsInt64().PrimaryKey().Identity()
                .WithColumn("TxtRightGroupName").AsFixedLengthString(50).Nullable()
                .WithColumn("TxtComment").AsFixedLengthString(50).Nullable()
                .WithColumn("TxtPathToImg").AsFixedLengthString(255).Nullable()
                .WithColumn("BlnLocked").AsInt16().WithDefaultValue(0);
        }

        /// <summary>
        /// IntRightId and IntRightGroupId are plain nullable Int64 columns with no foreign key
        /// declared here. TxtValue holds the value as text, seeded only as "0" or "1".
        /// </summary>
        private void CreateRightRightGroupAssociation()
        {
            Create.Table("TblRightRightGroupAssociation")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("TxtValue").AsFixedLengthString(50).Nullable()
                .WithColumn("IntRightId").AsInt64().Nullable()
                .WithColumn("IntRightGroupId").AsInt64().Nullable();
        }


        /// <summary>
        /// Writes the literal ids 1 and 2 into the identity column IntRightGroupId, and every
        /// association row below refers to those same literals, so changing a group id means
        /// changing each row that uses it.
        /// </summary>
        private void CreateStandardAdminGroup()
        {
            // everyone group

            Execute.Sql(
                "INSERT INTO TblRightGroups" +
                "(IntRightGroupId, TxtRightGroupName, TxtComment,TxtPathToImg) " +
                "VALUES (1, \"Everyone\", \"\", \"#FF008000\")"
            );
            // For Everyone, right ids 0 to 3 get TxtValue "0" and right ids 4 to 9 get "1".
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 0, \"0\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 1, \"0\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 2, \"0\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 3, \"0\")"
            );
            // From right id 4 onward Everyone gets "1"; right id 3 is "0" for both seeded groups.
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 4, \"1\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 5, \"1\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 6, \"1\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 7, \"1\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 8, \"1\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (1, 9, \"1\")"
            );
            // Links group 1 to user id -1; IntId comes from the identity, TxtComment stays null
            // and BlnLocked takes its default 0.
            Execute.Sql(
                "INSERT INTO TblUserRightGroupAssociation" +
                "(IntRightGroupId, IntUserId) " +
                "VALUES (1, -1)"
            );

            // admin group
            
            Execute.Sql(
                "INSERT INTO TblRightGroups" +
                "(IntRightGroupId, TxtRightGroupName, TxtComment,TxtPathToImg) " +
                "VALUES (2, \"Administrator\", \"\", \"#FF4169E1\")"
            );
            // For Administrator, right ids 0 to 2 get "1" and right ids 3 to 9 get "0".
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 0, \"1\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 1, \"1\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 2, \"1\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 3, \"0\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 4, \"0\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 5, \"0\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 6, \"0\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 7, \"0\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 8, \"0\")"
            );
            Execute.Sql(
                "INSERT INTO TblRightRightGroupAssociation" +
                "(IntRightGroupId, IntRightId, TxtValue) " +
                "VALUES (2, 9, \"0\")"
            );
            // User id -1 is linked to group 2 as well, so it ends up in both seeded groups.
            Execute.Sql(
                "INSERT INTO TblUserRightGroupAssociation" +
                "(IntRightGroupId, IntUserId) " +
                "VALUES (2, -1)"
            );
        }

        private void CreateUserRightGroupAssociation()
        {
            // Only IntId is a key, so nothing here prevents the same user and group pair from
            // being stored twice.
            Create.Table("TblUserRightGroupAssociation")
                .WithColumn("IntId").AsInt64().PrimaryKey().Identity()
                .WithColumn("TxtComment").AsFixedLengthString(50).Nullable()
                .WithColumn("BlnLocked").AsInt16().WithDefaultValue(0)
                .WithColumn("IntUserId").AsInt64().Nullable()
                .WithColumn("IntRightGroupId").AsInt64().Nullable();
        }
    }
}
