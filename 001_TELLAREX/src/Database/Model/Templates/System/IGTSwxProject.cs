/*
 * Declares a SolidWorks project as get/set properties on top of IGTProjectConfiguration, and
 * through ICloneable requires a Clone method that returns object.
 */
namespace Database.Model.Templates.System
{
    using global::System;
    using App_SolidWorks.DApp.SolidWorks.Enums;
    using Shared.DApp;
    using Shared.Enums.SUT;

    /// <summary>
    /// A SolidWorks project (table TblSolidWorksProject), brought in by
    /// <see cref="GTSwxProjectAspect"/>.
    /// </summary>
    public interface IGTSwxProject : IGTProjectConfiguration, ICloneable
    {
        string Comment { get; set; }
        string DataDir { get; set; }
        string ExternStartCmd { get; set; }
        string ExternStartCmdArgs { get; set; }
        /// <summary>
        /// FilterLang and SyncBeforeProjectStart are nullable shorts, not GTYesNo flags like Pdm
        /// and UseGroups.
        /// </summary>
        short? FilterLang { get; set; }
        string InstallDir { get; set; }
        GTSolidWorksLang Lang { get; set; }
        GTYesNo Pdm { get; set; }
        string ProjectDir { get; set; }
        string ProjectImage { get; set; }
        int SortPos { get; set; }
        string StartupFolder { get; set; }
        short? SyncBeforeProjectStart { get; set; }
        int? UseExternStart { get; set; }
        GTYesNo UseGroups { get; set; }
        /// <summary>
        /// Version and Lang use the SolidWorks enums, so they cannot be null.
        /// </summary>
        GTSolidWorksVersion Version { get; set; }
    }
}
