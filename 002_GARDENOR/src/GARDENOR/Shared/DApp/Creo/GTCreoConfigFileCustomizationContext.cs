using System;
using System.Linq;

namespace GARDENOR.Shared.DApp.Creo
{
    /// <summary>
    /// Settings for one Creo configuration file and its license options. By default strings are
    /// empty and flags are false.
    /// </summary>
    public class GTCreoConfigFileCustomizationContext
    {
        /// <summary>
        /// Whether creo configuration requires licenses. Used for validation
        /// </summary>
        public bool HasLicenses { get; set; } = false;
        /// <summary>
        /// If this configuration should not be applied. Will override some templates behaviours.
        /// </summary>
        public bool IsDisabled { get; set; } = false;
        /// <summary>
        /// If this configuration is selectable from some template or should always be written when applied.
        /// </summary>
        public bool IsSelectable { get; set; } = false;
        /// <summary>
        /// Some licenses will be auto activated when using some other spare.
        /// </summary>
        public string AutoActivateBaseLic { get; set; } = string.Empty;
        /// <summary>
        /// Creo internal License Code
        /// </summary>
        public string CreoLicDisplayName { get; set; } = string.Empty;
        /// <summary>
        /// Prechecked within a creo project. Used in templates if it has defined a default behavior.
        /// </summary>
        public bool DefaultSelection { get; set; } = false;
        /// <summary>
        /// Description of this configuration file.
        /// </summary>
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// The displayed name in the UI.
        /// </summary>
        public string DisplayName { get; set; } = string.Empty;
        /// <summary>
        /// A readonly base license. It's not allowed to remove it to the spare version.
        /// </summary>
        public string IsReadOnlyBaseLic { get; set; } = string.Empty;
        /// <summary>
        /// License String to use within creo. Will also be used for comparision in CheckLic command.
        /// </summary>
        public string LicString { get; set; } = string.Empty;
        /// <summary>
        /// The licensing dependence position. The priority within GARDENOR. Determines license loading order.
        /// </summary>
        public int Position { get; set; } = Int32.MaxValue;
        /// <summary>
        /// Base llicenses that this object requires.
        /// </summary>
        public string RequiresBaseLic { get; set; } = string.Empty;
        /// <summary>
        /// Identifier for this entry. Human readable only.
        /// </summary>
        public string SelectionName { get; set; } = string.Empty;   

        /// <summary>
        /// Leaves every default in place. Position starts at Int32.MaxValue, so it is never less
        /// than a position that was set explicitly.
        /// </summary>
        public GTCreoConfigFileCustomizationContext() {}
    }
}
