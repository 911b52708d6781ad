/*
 * Add-in location choices, Inherit 0, Dependent 1 and Independent 2, each with a display key.
 */
namespace App_Inventor.DApp.Inventor.Enums;

using Shared.Enums.Attributes;

public enum GTInvAddInLocation
{
    [GTDisplayName("")]
    Inherit = 0,

    [GTDisplayName("Inventor_AddIns_Dependent")]
    Dependent = 1,

    [GTDisplayName("Inventor_AddIns_Independent")]
    Independent = 2
}
