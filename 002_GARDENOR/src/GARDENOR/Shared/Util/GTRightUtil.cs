using GARDENOR.Shared.DApp.Generic;

namespace GARDENOR.Shared.Util
{
    /// <summary>
    /// Project rights, by who holds them: everyone, a user, a computer or an LDAP group (a null
    /// name means the current one). The stage database of this build keeps no table that gives a
    /// role its projects (EF migration 110.0.7 drops TblRoleProjectAssoc and nothing takes its
    /// place), so no source grants a project right and every check answers false.
    /// </summary>
    public static class GTRightUtil
    {
        public static bool EveryoneHasProjectRights(long prjId, GTProjectType prjType)
        {
            return false;
        }

        public static bool UserHasProjectRights(long prjId, GTProjectType prjType, string userName)
        {
            return false;
        }

        public static bool ComputerHasProjectRights(long prjId, GTProjectType prjType, string computerName)
        {
            return false;
        }

        public static bool LdapHasProjectRights(long prjId, GTProjectType prjType)
        {
            return false;
        }
    }
}
