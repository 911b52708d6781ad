/*
 * Choices for where a configuration file is looked up, with Inherit at zero as the default and
 * display texts taken from GTDisplayName.
 */
namespace Api.Enums.SUT;

using System.ComponentModel;
using Shared.Enums.Attributes;

[DefaultValue(Inherit)]
public enum GTConfigFileLocation
{
    [GTDisplayName("")] //Inherit
    Inherit = 0,

    [GTDisplayName("Text")] //Txt
    Txt = Inherit + 1,

    [GTDisplayName("Home")] //Home
    Usr = Inherit + 2,

    [GTDisplayName("Start")] //Start
    Start = Inherit + 3
}
