/*
 * Whether projects are displayed; Inherit is the default at -1, which lets No keep zero, Yes one
 * and Deactivated two.
 */
namespace Api.Enums.SUT;

using System.ComponentModel;
using Shared.Enums.Attributes;

[DefaultValue(Inherit)]
public enum GTDisplayProjects
{
    [GTDisplayName("")] //Inherit
    Inherit = -1,

    [GTDisplayName("Creo_Display_Project_No")] //No
    No = 0,

    [GTDisplayName("Creo_Display_Project_Yes")] //Yes
    Yes = 1,

    [GTDisplayName("Creo_Display_Project_Deactivated")] //Deactivated
    Deactivated = 2
}
