/*
 * Display-project settings with explicit values. Inherit is -1, which keeps it apart from No, Yes,
 * Deactivated and Withwarnings, numbered 0 to 3.
 */
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.Enums.SUT {
    public enum GTDisplayProjects {
        [GTDisplayName("")]
        Inherit = -1,

        [GTDisplayName("Creo_Display_Project_No")]
        No = 0,

        [GTDisplayName("Creo_Display_Project_Yes")]
        Yes = 1,

        [GTDisplayName("Creo_Display_Project_Deactivated")]
        Deactivated = 2,

        [GTDisplayName("Creo_Display_Project_With_warning")]
        Withwarnings = 3
    }
}
