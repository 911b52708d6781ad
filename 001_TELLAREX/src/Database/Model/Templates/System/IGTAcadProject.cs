/*
 * Declares the settings a project of this kind adds to IGTProjectConfiguration: folders, an
 * external start command with its arguments, a sort position, sync and group switches, and the
 * AppId and Version enums. It holds get/set properties only, with no behavior.
 */
namespace Database.Model.Templates.System
{
    using App_AutoCad.DApp.AutoCad.Enums;
    using Shared.DApp;
    using Shared.Enums.SUT;

    /// <summary>
    /// An AutoCAD project (table TblAutoCadProject), brought in by <see cref="GTAcadProjectAspect"/>.
    /// </summary>
    public interface IGTAcadProject : IGTProjectConfiguration
    {
        GTAutoCadAppId AppId { get; set; }
        string Comment { get; set; }
        string DataDir { get; set; }
        string ExternStartCmd { get; set; }
        string ExternStartCmdArgs { get; set; }
        string InstallDir { get; set; }
        string ProjectDir { get; set; }
        string ProjectImage { get; set; }
        int SortPos { get; set; }
        string StartupFolder { get; set; }
        GTYesNo SyncBeforeProjectStart { get; set; }
        /// <summary>
        /// A nullable int rather than a GTYesNo, so it can hold null.
        /// </summary>
        int? UseExternStart { get; set; }
        GTYesNo UseGroups { get; set; }
        GTAutoCadVersion Version { get; set; }
    }
}
