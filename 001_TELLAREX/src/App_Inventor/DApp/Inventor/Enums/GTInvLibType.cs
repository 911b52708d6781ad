/*
 * Library types: Appearance 0, Physical 1, ContentCenter 3, then Workspace 4 through
 * FrequentlyUsedFolder 7, which have no display names.
 */
namespace App_Inventor.DApp.Inventor.Enums;

using Shared.Enums.Attributes;

public enum GTInvLibType
{
    [GTDisplayName("Inventor_Lib_Appearance")]
    Appearance,

    [GTDisplayName("Inventor_Lib_Material")]
    Physical,

    [GTDisplayName("Inventor_Lib_ContentCenter")]
    ContentCenter = 3,

    Workspace,
    Workgroup,
    Library,
    FrequentlyUsedFolder,
}
