/*
 * Lists context kinds, each tagged with a display-name attribute and given an explicit number.
 */
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.Enums.SUT
{
    public enum GTSutWcContextType
    {
        /// <summary>
        /// Holding 0, Inherit is the default value of this enum.
        /// </summary>
        [GTDisplayName("")]
        Inherit = 0,
        [GTDisplayName("Creo_Windchill_Project")]
        Projekt = 2,
        [GTDisplayName("Creo_Windchill_Product")]
        Produkt = 3,
        [GTDisplayName("Creo_Windchill_Library")]
        Bibliothek = 4
    }
}
