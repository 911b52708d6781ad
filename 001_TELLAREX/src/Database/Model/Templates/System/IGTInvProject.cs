/*
 * Declares an Inventor project as get/set properties on top of IGTProjectConfiguration, and
 * through ICloneable requires a Clone method that returns object, so callers cast the copy back to
 * IGTInvProject.
 */
namespace Database.Model.Templates.System
{
    using global::System;
    using App_Inventor.DApp.Inventor.Enums;
    using Shared.DApp;
    using Shared.Enums.SUT;

    /// <summary>
    /// An Inventor project (table TblInventorProject), brought in by
    /// <see cref="GTInvProjectAspect"/>.
    /// </summary>
    public interface IGTInvProject : IGTProjectConfiguration, ICloneable
    {
        string Comment { get; set; }
        string ContentCenterDir { get; set; }
        string DataDir { get; set; }
        string ExternStartCmd { get; set; }
        string ExternStartCmdArgs { get; set; }
        /// <summary>
        /// FilterLang and SyncBeforeProjectStart are nullable shorts here, not GTYesNo as in
        /// IGTInvSystemEnvs.
        /// </summary>
        short? FilterLang { get; set; }
        string InstallDir { get; set; }
        GTInventorLang Lang { get; set; }
        GTYesNo Pdm { get; set; }
        string ProjectDir { get; set; }
        string ProjectImage { get; set; }
        /// <summary>
        /// SortPos is a non-nullable int, so an unset value reads as zero.
        /// </summary>
        int SortPos { get; set; }
        string StartupFolder { get; set; }
        short? SyncBeforeProjectStart { get; set; }
        int? UseExternStart { get; set; }
        GTYesNo UseGroups { get; set; }
        GTYesNo UseReadOnlyMode { get; set; }
        GTInventorVersion Version { get; set; }
    }
}
