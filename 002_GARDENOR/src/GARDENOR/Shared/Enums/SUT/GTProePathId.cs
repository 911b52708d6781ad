/*
 * Identifies which Creo installation a project uses: an explicit path, the highest version or a
 * named release. GTDeprecationType is true for Highest, the Wildfire 2 to 5 entries and Creo 1.0,
 * and false for Path and Creo2 to Creo8. Only Creo2 to Creo8 name a GTAppDefinition type, each its
 * own GTCreoNDefinition class.
 */
using GARDENOR.Core.DApp.Creo;
using Shared.Enums.Attributes;

namespace GARDENOR.Shared.Enums.SUT {
    public enum GTProePathId {
        /// <summary>
        /// Path is the only non-deprecated member without a GTAppDefinition type.
        /// </summary>
        [GTDeprecationType(false)]
        [GTDisplayName("Creo_Project_Given_Path")]
        Path,

        /// <summary>
        /// This Highest is deprecated, while GTCreoVersion has a separate Highest member of its
        /// own.
        /// </summary>
        [GTDeprecationType(true)]
        [GTDisplayName("Highest Version")]
        Highest,

        [GTDeprecationType(true)]
        [GTDisplayName("Wildfire 2")]
        Wf2,

        [GTDeprecationType(true)]
        [GTDisplayName("Wildfire 3")]
        Wf3,

        [GTDeprecationType(true)]
        [GTDisplayName("Wildfire 4")]
        Wf4,

        [GTDeprecationType(true)]
        [GTDisplayName("Wildfire 5")]
        Wf5,

        [GTDeprecationType(true)]
        [GTDisplayName("Creo 1.0")]
        Creo1,

        /// <summary>
        /// From here on, each release member has three attributes: its own definition type,
        /// GTDeprecationType false and a Creo_Project_Creo_N display key. A new release would
        /// follow the same pattern.
        /// </summary>
        [GTAppDefinition(typeof(GTCreo2Definition))]
        [GTDeprecationType(false)]
        [GTDisplayName("Creo_Project_Creo_2")]
        Creo2,

        [GTAppDefinition(typeof(GTCreo3Definition))]
        [GTDeprecationType(false)]
        [GTDisplayName("Creo_Project_Creo_3")]
        Creo3,

        [GTAppDefinition(typeof(GTCreo4Definition))]
        [GTDeprecationType(false)]
        [GTDisplayName("Creo_Project_Creo_4")]
        Creo4,

        [GTAppDefinition(typeof(GTCreo5Definition))]
        [GTDeprecationType(false)]
        [GTDisplayName("Creo_Project_Creo_5")]
        Creo5,

        [GTAppDefinition(typeof(GTCreo6Definition))]
        [GTDeprecationType(false)]
        [GTDisplayName("Creo_Project_Creo_6")]
        Creo6,

        [GTAppDefinition(typeof(GTCreo7Definition))]
        [GTDeprecationType(false)]
        [GTDisplayName("Creo_Project_Creo_7")]
        Creo7,


        [GTAppDefinition(typeof(GTCreo8Definition))]
        [GTDeprecationType(false)]
        [GTDisplayName("Creo_Project_Creo_8")]
        Creo8
    }
}
