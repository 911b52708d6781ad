/*
 * Replaces the project-group rights tables with TblRoleProjectAssoc, which links a role directly
 * to a project. A single INSERT…SELECT copies existing data, and it must run before the
 * Delete.Table calls drop its source tables.
 */
using FluentMigrator;
using TELLAREX.DbData;

namespace TELLAREX.Migrations
{
    [GTMigration("dev2", "9.0.0.0", 59, TransactionBehavior.Default)]
    public class GTNewProjectGroupConcept : GTNoBackMigration
    {
        /// <summary>
        /// Creates the tables neccessary for the db in the db.
        /// </summary>
        public override void Up()
        {
            Create.Table("TblRoleProjectAssoc")
                .WithColumn("Id").AsInt64().PrimaryKey().Identity()
                .WithColumn("RoleId").AsInt64().NotNullable()
                .WithColumn("ProjectId").AsInt64().NotNullable()
                .WithColumn("ProjectType").AsInt64().NotNullable()
                .WithColumn("BlnLocked").AsInt64().NotNullable().WithDefaultValue(0);

            // Rows with BlnLocked=1 are removed first, so their projects are not carried into the
            // new table.
            Execute.Sql("Delete From TblPROJECTGROUP Where BlnLocked=1");
            // Joins a rights row b to its group a. A usage row c of type 3 whose UserId equals
            // that group id supplies the role. b.IntStatus becomes BlnLocked.
            Execute.Sql(@"INSERT INTO TblRoleProjectAssoc(RoleId, ProjectId, ProjectType, BlnLocked) 
                                SELECT c.GroupId, b.IntProjectId, b.projectType, b.IntStatus FROM TblPROJECTGROUP a, TblPROJECTRIGHTS b,  TblAccessGroupUsage c
                                Where a.IntProjectGroupId == b.IntProjectGroupId
                                AND c.UserId==a.IntProjectGroupId
                                AND c.UsageType==3");

            Delete.Table("tblPROJECTGROUPDETAILS");
            Delete.Table("TblPROJECTGROUP");
            Delete.Table("TblPROJECTRIGHTS");

            // Type 3 usage rows fed the join above; deleting them after the copy leaves none that
            // refer to the dropped groups.
            Execute.Sql("Delete From TblAccessGroupUsage Where UsageType==3");
        }
    }
}
