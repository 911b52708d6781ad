/*
 * Config file location choices: Inherit 0, Appdata 1 and Custom 2.
 */
namespace App_Inventor.DApp.Inventor.Enums;

using Shared.Enums.Attributes;

public enum GTInvConfigFileLocation
{
    [GTDisplayName("")] Inherit = 0,
    [GTDisplayName("Appdata")] Appdata = 1,
    [GTDisplayName("Custom")] Custom = 2
}
