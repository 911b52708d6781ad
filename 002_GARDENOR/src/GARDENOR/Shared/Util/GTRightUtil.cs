using GARDENOR.Shared.DApp.Generic;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.DB.Model;
using GARDENOR.Shared.ViewModel.Group;
using Microsoft.EntityFrameworkCore;
using Shared.DB.Enums;

namespace GARDENOR.Shared.Util
{
    /// <summary>
    /// Project rights, by who holds them: everyone, a user, a computer or an LDAP group (a null
    /// name means the current one), from the stage's database. A project is granted to a group by a
    /// row of TblPrjUnitAggregation (AncestorId the group, ItemId and PrjType the project), as
    /// GTDbWorker.DoMigrateProjectAccess writes them; a group's users or computers are its
    /// TblAccessGroupMember rows (member -1 is everyone), its LDAP queries its TblAccessGroupUsage rows.
    /// </summary>
    public static class GTRightUtil
    {
        public static bool EveryoneHasProjectRights(long prjId, GTProjectType prjType)
        {
            using var db = GTDataBase.GetInstance().Open();
            return IsGranted(db, prjId, prjType, GTGroupType.User, -1);
        }

        public static bool UserHasProjectRights(long prjId, GTProjectType prjType, string userName)
        {
            using var db = GTDataBase.GetInstance().Open();
            var name = userName ?? Environment.UserName;
            return IsGranted(db, prjId, prjType, GTGroupType.User,
                db.TblUser.Where(u => u.TxtUserName == name).Select(u => (long?)u.IntUserId).FirstOrDefault());
        }

        public static bool ComputerHasProjectRights(long prjId, GTProjectType prjType, string computerName)
        {
            using var db = GTDataBase.GetInstance().Open();
            var name = computerName ?? Environment.MachineName;
            return IsGranted(db, prjId, prjType, GTGroupType.Computer,
                db.TblComputer.Where(c => c.TxtComputerName == name).Select(c => (long?)c.IntComputerId).FirstOrDefault());
        }

        /// <summary>
        /// Asks the directory with the stored queries of the groups the project is granted to.
        /// </summary>
        public static bool LdapHasProjectRights(long prjId, GTProjectType prjType)
        {
            using var db = GTDataBase.GetInstance().Open();
            var groups = db.TblPrjUnitAggregation.Where(a => a.ItemId == prjId && a.PrjType == prjType).Select(a => (long?)a.AncestorId);
            var queries = db.TblAccessGroupUsage.Where(u => groups.Contains(u.GroupId))
                .Join(db.TblLdapQuery, u => u.UserId, q => (long?)q.IntId, (u, q) => q.Query).ToList();
            var found = new GTLdapUserViewModel();
            queries.ForEach(q => found.LoadAllUsers(q, 0));
            return found.Any(u => string.Equals(u.Name, Environment.UserName, StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsGranted(SutEntities db, long prjId, GTProjectType prjType, GTGroupType groupType, long? member)
        {
            return db.Database.SqlQuery<long>($@"SELECT a.Id AS Value FROM TblPrjUnitAggregation a
                JOIN TblAccessGroup g ON g.IntId = a.AncestorId JOIN TblAccessGroupMember m ON m.IntGroupId = a.AncestorId
                WHERE a.ItemId = {prjId} AND a.PrjType = {(int)prjType} AND g.GroupType = {(int)groupType} AND m.IntMemberId = {member}").Any();
        }
    }
}
