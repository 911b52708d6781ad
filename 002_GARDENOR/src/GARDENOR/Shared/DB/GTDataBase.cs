/*
 * Each public method opens a new SutEntities through Open on the current DatabasePath, runs its
 * queries and saves, then disposes it, so no tracked entity outlives a call. The single instance
 * starts on sut.db in the root folder. When GTDbSelectedMessage arrives it switches the path and
 * sends GTDatabaseLoaded, and every later Open uses the new file. GroupType is written and
 * filtered only through raw SQL here, so groups are read with FromSql and created in two steps.
 * Membership lists are loaded as id lists first and then tested inside the main query.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GARDENOR.Messages;
using GARDENOR.Shared.DApp.Generic;
using GARDENOR.Shared.DB.DTO;
using GARDENOR.Shared.DB.Model;
using Microsoft.EntityFrameworkCore;
using Shared.DB.DTO;
using Shared.DB.Enums;
using Shared.DB.Model;
using Shared.Enums.SUT;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Util;

namespace GARDENOR.Shared.DB
{
    /// <summary>
    /// The configurator's access to the stage's sut.db through SutEntities, one context a call.
    /// User, computer and LDAP groups are rows of TblAccessGroup whose GroupType holds the
    /// GTGroupType (the migrated right groups carry 2, the user groups); a group's users or computers
    /// are its TblAccessGroupMember rows, and its LDAP queries its TblAccessGroupUsage rows
    /// (UserId = the query). A project group (TblCustomProjectGroup) holds its projects in
    /// TblCustomProjectGroupAggregation.
    /// </summary>
    public partial class GTDataBase
    {
        /// <summary>
        /// Created on the first GetInstance and kept for the rest of the process.
        /// </summary>
        private static GTDataBase _instance;

        private GTDataBase()
        {
            DatabasePath = GTAppUtil.GetDatabaseFile("sut.db", GTAppUtil.GetRootDir(), false);
            // Another database selected (or the same one synced anew): the screens reload from it.
            GTMessenger.Register<GTDbSelectedMessage>(this, (_, m) =>
            {
                // Only the path changes; contexts opened earlier keep the file they were opened
                // on.
                DatabasePath = Path.Combine(m.Folder, m.FileName);
                GTMessenger.Send(new GTDatabaseLoaded());
            });
        }

        public string DatabasePath { get; private set; }

        public static GTDataBase GetInstance()
        {
            return _instance ??= new GTDataBase();
        }

        #region Groups

        public void AddMemberToGroup(long memberId, long groupId)
        {
            using var db = Open();
            // Adds one TblAccessGroupMember row per call without looking at the rows that already
            // exist.
            db.TblAccessGroupMembers.Add(new GTAccessGroupMemberEntity { IntGroupId = groupId, IntMemberId = memberId });
            db.SaveChanges();
        }

        public GTTblAccessGroupDto CreateComputerGroup()
        {
            return CreateGroup(GTGroupType.Computer);
        }

        public GTTblAccessGroupDto CreateUserGroup()
        {
            return CreateGroup(GTGroupType.User);
        }

        public List<GTUserGroupDto> GetAllUserGroup()
        {
            // Converts the name-sorted user groups, so a group {Id 4, "Design"} becomes
            // {IntUserGroupId 4, TxtUserGroupName "Design"}.
            return GetGroups(GTGroupType.User).Select(g => new GTUserGroupDto { IntUserGroupId = g.Id, TxtUserGroupName = g.Name }).ToList();
        }

        public List<GTSimpleGroupDto> GetComputerGroupsAsList()
        {
            return GetGroups(GTGroupType.Computer);
        }

        public List<GTConfigGroup> GetConfigGroups()
        {
            // User groups come first, then computer groups. Each part is sorted by name, but the
            // combined list is not sorted as a whole.
            return GetGroups(GTGroupType.User).Select(g => new GTConfigGroup { Id = g.Id, Name = g.Name, ConfigType = GTConfigType.User })
                .Concat(GetGroups(GTGroupType.Computer).Select(g => new GTConfigGroup { Id = g.Id, Name = g.Name, ConfigType = GTConfigType.Computer }))
                .ToList();
        }

        /// <summary>
        /// The computers of a group, or with notIn those outside it.
        /// </summary>
        public List<GTSimpleGroupEntryDto> GetComputers(long groupId, bool notIn)
        {
            using var db = Open();
            // Loaded into a list first; the next query translates it into an IN test.
            var members = Members(db, groupId);
            var name = GroupName(db, groupId, notIn);
            // The test `Contains != notIn` keeps members when notIn is false and everyone else
            // when it is true. With members {2, 5} and notIn true, computers 2 and 5 are dropped.
            // Rows outside the group get GroupId 0 and a null GroupName.
            return db.TblComputer.Where(c => members.Contains(c.IntComputerId) != notIn).OrderBy(c => c.TxtComputerName).AsEnumerable()
                .Select(c => new GTSimpleGroupEntryDto { Id = c.IntComputerId, Name = c.TxtComputerName, GroupId = notIn ? 0 : groupId, GroupName = name })
                .ToList();
        }

        public List<GTSimpleGroupDto> GetUserGroupsAsList()
        {
            return GetGroups(GTGroupType.User);
        }

        /// <summary>
        /// The users of a group, or with notIn those outside it.
        /// </summary>
        public List<GTSimpleGroupEntryDto> GetUsers(long groupId, bool notIn)
        {
            using var db = Open();
            var members = Members(db, groupId);
            var name = GroupName(db, groupId, notIn);
            // Uses the same rule as GetComputers, and also copies the user's alias for the member
            // grid.
            return db.TblUser.Where(u => members.Contains(u.IntUserId) != notIn).OrderBy(u => u.TxtUserName).AsEnumerable()
                .Select(u => new GTSimpleGroupEntryDto { Id = u.IntUserId, Name = u.TxtUserName, GroupId = notIn ? 0 : groupId, GroupName = name, Alias = u.TxtSutAlias })
                .ToList();
        }

        private GTTblAccessGroupDto CreateGroup(GTGroupType type)
        {
            using var db = Open();
            // Saved first so the database assigns IntId, which the raw UPDATE then uses to set
            // GroupType. Every new group is named "New group".
            var group = new GTTblAccessGroup { TxtGroupName = "New group" };
            db.TblAccessGroup.Add(group);
            db.SaveChanges();
            db.Database.ExecuteSql($"UPDATE TblAccessGroup SET GroupType = {(int)type} WHERE IntId = {group.IntId}");
            return new GTTblAccessGroupDto { IntId = group.IntId, TxtGroupName = group.TxtGroupName };
        }

        private List<GTSimpleGroupDto> GetGroups(GTGroupType type)
        {
            using var db = Open();
            // FromSql sends the interpolated type as a parameter, and the OrderBy and Select are
            // composed onto that SQL.
            return db.TblAccessGroup.FromSql($"SELECT * FROM TblAccessGroup WHERE GroupType = {(int)type}").OrderBy(g => g.TxtGroupName)
                .Select(g => new GTSimpleGroupDto { Id = g.IntId, Name = g.TxtGroupName }).ToList();
        }

        private static string GroupName(SutEntities db, long groupId, bool notIn)
        {
            // Returns null for notIn, and also when no group has that id.
            return notIn ? null : db.TblAccessGroup.Where(g => g.IntId == groupId).Select(g => g.TxtGroupName).FirstOrDefault();
        }

        private static List<long> Members(SutEntities db, long groupId)
        {
            // Member rows with a null member id are skipped.
            return db.TblAccessGroupMembers.Where(m => m.IntGroupId == groupId && m.IntMemberId != null).Select(m => m.IntMemberId.Value).ToList();
        }

        #endregion

        #region LDAP

        public void DeleteQueryString(GTLdapQueryEntity query)
        {
            using var db = Open();
            // The usage rows and the query go in one SaveChanges. If the query is already gone,
            // Find returns null and Remove rejects it.
            db.TblAccessGroupUsage.RemoveRange(db.TblAccessGroupUsage.Where(u => u.UserId == query.IntId));
            db.TblLdapQuery.Remove(db.TblLdapQuery.Find(query.IntId));
            db.SaveChanges();
        }

        public List<GTLdapQueryEntity> GetLdapQueries(long groupId)
        {
            using var db = Open();
            // Stays a query, so the ids run as a subquery rather than being loaded.
            var ids = db.TblAccessGroupUsage.Where(u => u.GroupId == groupId).Select(u => u.UserId);
            return db.TblLdapQuery.Where(q => ids.Contains(q.IntId)).OrderBy(q => q.IntId).ToList();
        }

        /// <summary>
        /// Stores the query (a new one is tied to the group) and gives back what was stored.
        /// </summary>
        public GTLdapQueryEntity SaveLdapQuery(GTLdapQueryEntity query, long groupId, bool locked)
        {
            using var db = Open();
            // Locked is stored as 1 or 0.
            query.Locked = locked ? 1 : 0;
            // Update inserts an entity whose generated key is unset and updates one that has a
            // key. After SaveChanges, IntId holds the stored key that the usage check below needs.
            db.Update(query);
            db.SaveChanges();
            // Ties the query to the group only once; saving an existing query again adds no usage
            // row.
            if (!db.TblAccessGroupUsage.Any(u => u.GroupId == groupId && u.UserId == query.IntId))
            {
                db.TblAccessGroupUsage.Add(new GTAccessGroupUsageEntity { GroupId = groupId, UserId = query.IntId });
                db.SaveChanges();
            }

            return query;
        }

        /// <summary>
        /// Stores a user found in the directory as shadow user, by its SID.
        /// </summary>
        public void UpdateShadowUser(GTSimpleGroupEntryDto user)
        {
            using var db = Open();
            var shadow = db.TblShadowUser.FirstOrDefault(s => s.ObjectSid == user.ObjectSid);
            // If no shadow user has this SID, one is created, and either way the alias is
            // overwritten. Saving alias "jd" for a SID with no row inserts {SID, "jd"}; saving it
            // again updates that same row.
            if (shadow == null) db.TblShadowUser.Add(shadow = new GTShadowUserEntity { ObjectSid = user.ObjectSid });
            shadow.TxtSutAlias = user.Alias;
            db.SaveChanges();
        }

        /// <summary>
        /// The aliases stored for shadow users, by SID.
        /// </summary>
        public Dictionary<string, string> GetShadowUserAliases()
        {
            using var db = Open();
            // Two rows with the same SID would make ToDictionary throw.
            return db.TblShadowUser.ToDictionary(s => s.ObjectSid, s => s.TxtSutAlias);
        }

        #endregion

        #region Projects

        public void AddProjectToProjectGroup(long projectId, GTProjectType type, long groupId)
        {
            using var db = Open();
            // The new entry goes last: a group holding 3 entries gives the new one Pos 3.
            var pos = db.TblCustomProjectGroupAssociation.Count(a => a.CpgId == groupId);
            db.TblCustomProjectGroupAssociation.Add(new GTCustomProjectGroupAssocEntity { CpgId = groupId, PrjId = projectId, PrjType = (int)type, Pos = pos });
            db.SaveChanges();
        }

        public List<GTSimpleGroupDto> GetProjectGroups()
        {
            using var db = Open();
            return db.TblCustomProjectGroup.OrderBy(g => g.Pos).Select(g => new GTSimpleGroupDto { Id = g.IntId, Name = g.Name }).ToList();
        }

        /// <summary>
        /// The stage's Creo and free style projects.
        /// </summary>
        public List<GTProjectGroupEntryDto> GetProjects()
        {
            using var db = Open();
            // AsEnumerable makes the Concat and the sort by name run in memory across both tables.
            return db.TblProject.Select(p => new GTProjectGroupEntryDto { Id = p.IntProjectId, Name = p.TxtProjectName, Description = p.TxtComment, ProjectType = GTProjectType.Creo }).AsEnumerable()
                .Concat(db.TblFreeStyleProject.Select(p => new GTProjectGroupEntryDto { Id = p.IntId, Name = p.ProjectName, Description = p.Comment, ProjectType = GTProjectType.FreeStyle }))
                .OrderBy(p => p.Name).ToList();
        }

        /// <summary>
        /// The stage's projects that are not in the project group.
        /// </summary>
        public List<GTProjectGroupEntryDto> GetProjectsNotInProjectGroup(long groupId)
        {
            // Matched on id and type together, because Creo and free style ids come from different
            // tables and can coincide.
            var inGroup = GetProjectsForRole(groupId);
            return GetProjects().Where(p => !inGroup.Any(x => x.ProjectId == p.Id && x.ProjectType == p.ProjectType)).ToList();
        }

        public List<GTRoleProjectDto> GetProjectsForRole(long groupId)
        {
            using var db = Open();
            // Kept in Pos order. PrjType is cast back to GTProjectType after loading.
            return db.TblCustomProjectGroupAssociation.Where(a => a.CpgId == groupId).OrderBy(a => a.Pos).AsEnumerable()
                .Select(a => new GTRoleProjectDto { ProjectId = a.PrjId, ProjectType = (GTProjectType)a.PrjType }).ToList();
        }

        public void RemoveProjectFromProjectGroup(long projectId, GTProjectType type, long groupId)
        {
            using var db = Open();
            // Removes every matching row, so duplicates go as well.
            db.TblCustomProjectGroupAssociation.RemoveRange(db.TblCustomProjectGroupAssociation
                .Where(a => a.CpgId == groupId && a.PrjId == projectId && a.PrjType == (int)type));
            db.SaveChanges();
        }

        #endregion

        #region System environment and sync servers

        public GTTblSystemEnv GetGlobalSystemEnv()
        {
            using var db = Open();
            // The global environment is the row with key 1; the result is null if that row is
            // missing.
            return db.TblSystemenv.Find(1L);
        }

        public GTSyncServerList GetSyncServers()
        {
            using var db = Open();
            var list = new GTSyncServerList();
            // The main server comes first, then the rest by id. A null Active or CheckSumValidate
            // reads as 0.
            list.AddRange(db.TblSyncserver.OrderByDescending(s => s.IsMain).ThenBy(s => s.IntId).Select(s => new BelneVanServerDto
            {
                IntId = s.IntId, IsMain = s.IsMain == 1, TxtServername = s.TxtServername, TxtPath = s.TxtPath, RestBase = s.RestBase,
                TxtComment = s.TxtComment, SyncType = s.SyncType, Active = (GTYesNo)(s.Active ?? 0), CheckSumValidate = (GTYesNo)(s.CheckSumValidate ?? 0)
            }));
            return list;
        }

        public void SaveSyncServer(BelneVanServerDto server)
        {
            using var db = Open();
            // ExecuteUpdate runs one UPDATE without tracking or SaveChanges. IsMain and SyncType
            // are not written, and an unknown IntId changes nothing.
            db.TblSyncserver.Where(s => s.IntId == server.IntId).ExecuteUpdate(u => u
                .SetProperty(s => s.TxtServername, server.TxtServername)
                .SetProperty(s => s.TxtPath, server.TxtPath)
                .SetProperty(s => s.RestBase, server.RestBase)
                .SetProperty(s => s.TxtComment, server.TxtComment)
                .SetProperty(s => s.Active, (short)server.Active)
                .SetProperty(s => s.CheckSumValidate, (short)server.CheckSumValidate));
        }

        #endregion

        internal SutEntities Open()
        {
            // Each call gets a new context, which the caller disposes.
            return new SutEntities($"Data Source={DatabasePath};Password=<db-password>;");
        }
    }
}
