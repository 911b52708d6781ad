/*
 * PDM selection choices; Both takes -1 so that Inherit can stay at zero, with No at 1.
 */
namespace App_CED.DApp.CoCreate.Enum;

using Shared.Enums.Attributes;

public enum GTCedPdm
{
    [GTDisplayName("Ced_Pdm_Both")] Both = -1,
    [GTDisplayName("")] Inherit = 0,
    [GTDisplayName("Global_No")] No = 1, //No PDM-System is selected
    [GTDisplayName("Ced_Pdm_Mm")] MM = 2,
    [GTDisplayName("Ced_Pdm_Wgm")] WGM = 3 //Windchill
}
