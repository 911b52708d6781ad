using System;
using System.Linq;
using GARDENOR.Shared.DB.Model;

namespace Shared;

/// <summary>
/// The rights of the user running GARDENOR, from the stage's database: the granted rights
/// (TblRoleRightAssoc) of the roles he is a member of, and of those every user is a member of
/// (member -1, as TELLAREX seeds "Everyone").
/// </summary>
public class GTUserRights
{
    /// <summary>
    /// The right ids the flags read (TblRoleRightAssoc.RightId).
    /// </summary>
    public enum GTRight
    {
        OpenConfigs = 0,
        SavePrivateConfig = 1,
        SeeAutoProject = 4
    }

    private readonly string _db;

    public GTUserRights(string db)
    {
        _db = db;
    }

    public bool CanOpenConfigs { get; private set; }
    public bool CanSavePrivateConfig { get; private set; }
    public bool CanSeeAutoProject { get; private set; }

    /// <summary>
    /// Reads the rights anew, so a change in the database counts at once.
    /// </summary>
    public void ReadRights(bool silent)
    {
        using var db = new SutEntities($"Data Source={_db};Password=<db-password>;");
        var user = db.TblUser.Where(u => u.TxtUserName == Environment.UserName).Select(u => (long?)u.IntUserId).FirstOrDefault();
        var roles = db.TblAccessGroupMembers.Where(m => m.IntMemberId == user || m.IntMemberId == -1).Select(m => m.IntGroupId);
        var rights = db.TblRoleRightAssoc.Where(r => r.TxtValue && roles.Contains(r.RoleId)).Select(r => r.RightId).ToList();
        CanOpenConfigs = rights.Contains((long)GTRight.OpenConfigs);
        CanSavePrivateConfig = rights.Contains((long)GTRight.SavePrivateConfig);
        CanSeeAutoProject = rights.Contains((long)GTRight.SeeAutoProject);
    }
}
