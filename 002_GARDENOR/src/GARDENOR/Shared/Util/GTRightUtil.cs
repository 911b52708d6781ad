using GARDENOR.Shared.DApp.Generic;

namespace GARDENOR.Shared.Util
{
    /// <summary>
    /// Project rights, by who holds them: everyone, a user, a computer or an LDAP group (a null
    /// name means the current one). Only GTAbstractProjectBuilder.UserHasProjectRights asks, and no
    /// builder of this build calls it (the application modules' builders are not in the first
    /// commit), so no source is read here and every check answers false.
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
