/*
 * Migration row of INV settings for one system environment, linked by SystemEnvId. GTYesNo
 * switches start at GTYesNo.Inherit and strings start empty, while shorts and nullable ints have
 * no initializers.
 */
using Shared.Enums.SUT;

namespace Migration.Model;

public class TblSYSTEMINV
{
    /// <summary>
    /// AddInLocation, ConfigLocation and Lang, like UiLocation at the end, are shorts that read 0
    /// on a new row.
    /// </summary>
    public short AddInLocation { get; set; }
    public short ConfigLocation { get; set; }
    /// <summary>
    /// DefaultLicBorrowDuration and MaxLicBorrowDuration both start null here, unlike TblSYSTEMCED,
    /// where the max starts at 0, and TblSYSTEMSWX, where it starts at 14.
    /// </summary>
    public int? DefaultLicBorrowDuration { get; set; }
    public long Id { get; set; }
    public short Lang { get; set; }
    public int? MaxLicBorrowDuration { get; set; }
    public GTYesNo CanSelectMode { get; set; } = GTYesNo.Inherit;
    public string ConfigPath { get; set; } = string.Empty;
    public string ContentCenterDir { get; set; } = string.Empty;
    public GTYesNo CopyAddIns { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyApplConfig { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyContentCenterLibs { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyCustomFile { get; set; } = GTYesNo.Inherit;
    public string Data { get; set; } = string.Empty;
    public GTYesNo DelAddInsDependent { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelAddInsIndependent { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelApplConfig { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelContentCenterLibs { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelCustomFile { get; set; } = GTYesNo.Inherit;
    public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;
    public GTYesNo FilterLang { get; set; } = GTYesNo.Inherit;
    public string InstallDir { get; set; } = string.Empty;
    public string StartupFolder { get; set; } = string.Empty;
    public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;
    public string UiPath { get; set; } = string.Empty;
    public string UserApplConfig { get; set; } = string.Empty;
    public string UserConfigDir { get; set; } = string.Empty;
    public string UserCustomFile { get; set; } = string.Empty;
    public long SystemEnvId { get; set; }
    public short UiLocation { get; set; }
}
