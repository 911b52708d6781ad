/*
 * Choices for where Creo UI files go. AppData displays as PTC_WF_ROOT, and Inherit displays as
 * empty text.
 */
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.DApp.Creo.Enums.SUT {
    public enum GTUiFileLocation {
        [GTDisplayName("")]
        Inherit,

        [GTDisplayName("PTC_WF_ROOT")]
        AppData,

        [GTDisplayName("Start")]
        Start
    }  
}
