/*
 * Choices for aggregating PSF data: Inherit with an empty display name, Additiv and Replace.
 */
using Shared.Enums.Attributes;


namespace GARDENOR.Shared.Enums.SUT {
    public enum GTPsfAggregationType {
        [GTDisplayName("")]
        Inherit,

        [GTDisplayName("Creo_Psf_Aggregation_Additiv")]
        Additiv,

        [GTDisplayName("Creo_Psf_Aggregation_Replace")]
        Replace
    }

}
