/*
 * Choices for where a Creo config file is placed. Inherit shows an empty display name, and the
 * others show Text, Home and Start.
 */
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.DApp.Creo.Enums.SUT {
    public enum GTConfigFileLocation {
        [GTDisplayName("")]
        Inherit,

        [GTDisplayName("Text")]
        Txt,

        [GTDisplayName("Home")]
        Usr,

        [GTDisplayName("Start")]
        Start
    }
}
