/*
 * Rebuilds TblAccessGroupUsage from TblAccessGroup by copying each group's IntId, GroupType and
 * OldId into GroupId, UsageType and UserId.
 */
using System.Linq;
using FluentMigrator;
using Shared.Enums;

namespace TELLAREX.Migrations
{
    /// <summary>
    /// Fills Access Group Usage from Access Groups
    /// </summary>
    [GTMigration("lsu", "6.0.1.0", 18)]
    public class GTAddAccessGroupUsage : GTNoBackMigration
    {
        public override void Up()
        {
            MigrateOldGroups();
        }

        #region MIGRATE PREVIOUS DATA

        private void MigrateOldGroups()
        {
            // Emptying the table first means a rerun does not add duplicates, so the table ends
            // with one usage row per access group.
            Execute.Sql("DELETE FROM TblAccessGroupUsage;");
            Execute.Sql(@"INSERT INTO TblAccessGroupUsage(GroupId, UsageType, UserId) 
                        SELECT IntId, GroupType, OldId FROM TblAccessGroup; ");
        }

        #endregion
    }
}
