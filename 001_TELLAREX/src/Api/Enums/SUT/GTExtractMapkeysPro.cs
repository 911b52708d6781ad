/*
 * Choices for extracting mapkeys; Inherit, value 3, is the default even though No holds zero.
 */
namespace Api.Enums.SUT;

using System.ComponentModel;
using Shared.Enums.Attributes;

[DefaultValue(Inherit)]
public enum GTExtractMapkeysPro
{
    [GTDisplayName("Global_No")] No = 0,
    [GTDisplayName("Global_Yes")] Yes = No + 1,
    [GTDisplayName("")] Both = No + 2,
    [GTDisplayName("")] Inherit = No + 3
}
