/*
 * Where the UI file is located, defaulting to Inherit at zero, then AppData at 1 and Start at 2.
 */
namespace Api.Enums.SUT;

using System.ComponentModel;
using Shared.Enums.Attributes;

[DefaultValue(Inherit)]
public enum GTUiFileLocation
{
    [GTDisplayName("")] //Inherit
    Inherit = 0,

    [GTDisplayName("PTC_WF_ROOT")] //Appdata
    AppData = Inherit + 1,

    [GTDisplayName("Start")] //Start
    Start = Inherit + 2
}
