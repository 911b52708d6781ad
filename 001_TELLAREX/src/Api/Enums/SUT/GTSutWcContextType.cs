/*
 * Context type choices; Inherit is zero and the others start at 2, so value 1 has no member.
 */
namespace Api.Enums.SUT;

using Shared.Enums.Attributes;

public enum GTSutWcContextType
{
    [GTDisplayName("")] //Inherit
    Inherit,

    [GTDisplayName("Creo_Windchill_Project")]
    Projekt = 2,

    [GTDisplayName("Creo_Windchill_Product")]
    Produkt = 3,

    [GTDisplayName("Creo_Windchill_Library")]
    Bibliothek = 4
}
