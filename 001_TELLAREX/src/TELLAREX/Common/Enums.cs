using Api.Enums.SUT;
using App_Inventor.DApp.Inventor.Enums;
using Shared.Enums.SUT;

namespace TELLAREX.Common
{
    /// <summary>
    /// The "unset" codes of the settings columns as GTCleanerUpDatabase converts them, which are
    /// those of the GT enums: 2 for the tri-state switches and SyncProeKeys, 4 for the cron type,
    /// 0 for the other schemes.
    /// </summary>
    public static class Enums
    {
        public enum ETriState
        {
            Inherit = (int)GTYesNo.Inherit
        }

        public enum ESyncProeKeys
        {
            Inherit = (int)GTYesNo.Inherit
        }

        public enum ECronType
        {
            Inherit = (int)BelneVanCronType.Inherit
        }

        public enum EWcContextType
        {
            Inherit = (int)GTSutWcContextType.Inherit
        }

        public enum EConfigFileLocation
        {
            Inherit = (int)GTConfigFileLocation.Inherit
        }

        public enum EUiFileLocation
        {
            Inherit = (int)GTUiFileLocation.Inherit
        }

        public enum EAddInLocation
        {
            Inherit = (int)GTInvAddInLocation.Inherit
        }
    }
}
