/*
 * Selectable versions where Highest is zero and each later member counts up by one, in the same
 * order as its display code.
 */
namespace Api.Enums.SUT;

using Shared.Enums.Attributes;

public enum GTCreoVersion
{
    /// <summary>
    /// Highest has an empty display name, so it has no version code of its own; F000 at 1 comes
    /// before M010 at 2.
    /// </summary>
    [GTDisplayName("")] Highest = 0,
    [GTDisplayName("F000")] F000 = 1,
    [GTDisplayName("M010")] M010 = 2,
    [GTDisplayName("M020")] M020 = 3,
    [GTDisplayName("M030")] M030 = 4,
    [GTDisplayName("M040")] M040 = 5,
    [GTDisplayName("M050")] M050 = 6,
    [GTDisplayName("M060")] M060 = 7,
    [GTDisplayName("M070")] M070 = 8,
    [GTDisplayName("M080")] M080 = 9,
    [GTDisplayName("M090")] M090 = 10,
    [GTDisplayName("M100")] M100 = 11,
    [GTDisplayName("M110")] M110 = 12,
    [GTDisplayName("M120")] M120 = 13,
    [GTDisplayName("M130")] M130 = 14,
    [GTDisplayName("M140")] M140 = 15,
    [GTDisplayName("M150")] M150 = 16,
    [GTDisplayName("M160")] M160 = 17,
    [GTDisplayName("M170")] M170 = 18,
    [GTDisplayName("M180")] M180 = 19,
    [GTDisplayName("M190")] M190 = 20,
    [GTDisplayName("M200")] M200 = 21,
    [GTDisplayName("M210")] M210 = 22,
    [GTDisplayName("M220")] M220 = 23,
    [GTDisplayName("M230")] M230 = 24,
    [GTDisplayName("M240")] M240 = 25,
    /// <summary>
    /// M250 at 26 is the largest value, so a member added after it needs a number above 26 to keep
    /// values rising with the display codes.
    /// </summary>
    [GTDisplayName("M250")] M250 = 26
}
