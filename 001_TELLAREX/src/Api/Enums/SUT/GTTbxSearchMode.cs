/*
 * Search mode choices counting up from Inherit at zero: Yes 1, No 2, NoNoregister 3, so No comes
 * after Yes.
 */
namespace Api.Enums.SUT;

using Shared.Enums.Attributes;

public enum GTTbxSearchMode
{
    [GTDisplayName("")] //Inherit
    Inherit = 0,

    [GTDisplayName("Global_Yes")] //Yes
    Yes = Inherit + 1,

    [GTDisplayName("Global_No")] //No
    No = Inherit + 2,

    [GTDisplayName("Creo_Windchill_Register_No_Not_Registered")] //NoNoregister
    NoNoregister = Inherit + 3
}
