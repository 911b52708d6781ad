namespace Database.Model.Templates.System
{
    using Shared.Enums.SUT;

    /// <summary>
    /// AutoCAD settings of a system environment (table TblSYSTEMACAD), brought in by
    /// <see cref="GTAcadSystemEnvsAspect"/>.
    /// </summary>
    public interface IGTAcadSystemEnvs : IGTHasIdentifier, IGTHasStandardSystemEnvs, IGTHasDefaults<IGTAcadSystemEnvs>
    {
        string Data { get; set; }
        int? DefaultLicBorrowDuration { get; set; }
        GTYesNo EnableStopBatches { get; set; }
        GTYesNo FilterLang { get; set; }
        string InstallDir { get; set; }
        int? MaxLicBorrowDuration { get; set; }
        string StartupFolder { get; set; }
        GTYesNo SyncBeforeProjectStart { get; set; }
        string UserConfigDir { get; set; }
    }
}
