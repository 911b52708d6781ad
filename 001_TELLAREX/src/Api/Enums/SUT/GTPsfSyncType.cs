/*
 * Sync choices: No 0, Yes 1, Inherit 2 and YesAndDelete 3, so Inherit is not at zero here.
 */
namespace Api.Enums.SUT;

using Shared.Enums.Attributes;

public enum GTPsfSyncType
{
    [GTDisplayName("Global_No")] //No
    No = 0,

    [GTDisplayName("Global_Yes")] //Yes
    Yes = No + 1,

    [GTDisplayName("")] //Inherit
    Inherit = No + 2,

    [GTDisplayName("Creo_Psf_YesAndDelete")] //YesAndDelete
    YesAndDelete = No + 3
}
