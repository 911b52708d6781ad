/*
 * Lists sync choices, each tagged with a display-name attribute; every numeric value is set
 * explicitly rather than by declaration order.
 */
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.Enums.SUT
{
    public enum GTPsfSyncType
    {
        [GTDisplayName("")]
        Inherit = 2,
        [GTDisplayName("Global_Yes")]
        Yes = 1,
        [GTDisplayName("Creo_Psf_YesAndDelete")]
        YesAndDelete = 3,
        /// <summary>
        /// Because No holds 0, it is the default of this enum, not Inherit.
        /// </summary>
        [GTDisplayName("Global_No")]
        No = 0
    }
}
