/*
 * Lists search-mode choices, each with a display-name attribute and an explicit number.
 */
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.Enums.SUT
{
    public enum GTTbxSearchMode
    {
        /// <summary>
        /// Holding 0, Inherit is the default value of this enum.
        /// </summary>
        [GTDisplayName("")]
        Inherit = 0,
        [GTDisplayName("Global_Yes")]
        Yes = 1,
        [GTDisplayName("Global_No")]
        No = 2,
        [GTDisplayName("Creo_Windchill_Register_No_Not_Registered")]
        NoNoregister = 3
    }
}
