/*
 * License server choices with implicit values from zero: Inherited 0, Overwrite 1, Prepend 2,
 * Append 3 and UseFromPsf 4, each with a display key.
 */
namespace Api.Enums.SUT;

using Shared.Enums.Attributes;

public enum GTPtcLicServerBehavior
{
    [GTDisplayName("Creo_Lic_Server_Inherited")]
    Inherited,

    [GTDisplayName("Creo_Lic_Server_Overwrite")]
    Overwrite,

    [GTDisplayName("Creo_Lic_Server_Prepend")]
    Prepend,

    [GTDisplayName("Creo_Lic_Server_Append")]
    Append,

    [GTDisplayName("Creo_Lic_Server_UseFromPsf")]
    UseFromPsf
}
