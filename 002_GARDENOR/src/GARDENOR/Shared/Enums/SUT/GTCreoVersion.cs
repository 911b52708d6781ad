/*
 * Lists Creo build codes: F000, then M010 to M250 in steps of ten, each displaying its own code.
 * Highest comes first with an empty display name. The members have no explicit values, so the
 * underlying numbers follow declaration order: Highest is 0, F000 is 1, M010 is 2 and M250 is 26.
 */
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.Enums.SUT {
    public enum GTCreoVersion {
        /// <summary>
        /// Highest has no build code, and its empty display name sets it apart from the real codes
        /// below it.
        /// </summary>
        [GTDisplayName("")]
        Highest,

        [GTDisplayName("F000")]
        F000,

        [GTDisplayName("M010")]
        M010,

        [GTDisplayName("M020")]
        M020,

        [GTDisplayName("M030")]
        M030,

        [GTDisplayName("M040")]
        M040,

        [GTDisplayName("M050")]
        M050,

        [GTDisplayName("M060")]
        M060,

        [GTDisplayName("M070")]
        M070,

        [GTDisplayName("M080")]
        M080,

        [GTDisplayName("M090")]
        M090,

        [GTDisplayName("M100")]
        M100,

        [GTDisplayName("M110")]
        M110,

        [GTDisplayName("M120")]
        M120,

        [GTDisplayName("M130")]
        M130,

        [GTDisplayName("M140")]
        M140,

        [GTDisplayName("M150")]
        M150,

        [GTDisplayName("M160")]
        M160,

        [GTDisplayName("M170")]
        M170,

        [GTDisplayName("M180")]
        M180,

        [GTDisplayName("M190")]
        M190,

        [GTDisplayName("M200")]
        M200,

        [GTDisplayName("M210")]
        M210,

        [GTDisplayName("M220")]
        M220,

        [GTDisplayName("M230")]
        M230,

        [GTDisplayName("M240")]
        M240,

        [GTDisplayName("M250")]
        M250
    }
}
