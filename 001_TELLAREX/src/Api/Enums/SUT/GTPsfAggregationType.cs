/*
 * Aggregation choices with implicit values, Inherit 0, Additiv 1 and Replace 2, each with a
 * display key.
 */
namespace Api.Enums.SUT;

using Shared.Enums.Attributes;

public enum GTPsfAggregationType
{
    [GTDisplayName("")]
    Inherit,

    [GTDisplayName("Creo_Psf_Aggregation_Additiv")]
    Additiv,

    [GTDisplayName("Creo_Psf_Aggregation_Replace")]
    Replace
}
