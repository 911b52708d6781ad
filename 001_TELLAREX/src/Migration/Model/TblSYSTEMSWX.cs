/*
 * Migration row of SWX settings for one system environment, linked by SystemEnvId, with GTYesNo
 * switches starting at GTYesNo.Inherit and strings starting empty.
 */
using Shared.Enums.SUT;

namespace Migration.Model;

public class TblSYSTEMSWX
{
    public GTYesNo CopySldReg { get; set; } = GTYesNo.Inherit;
    public string Data { get; set; } = string.Empty;
    /// <summary>
    /// Text here, starting empty, whereas TblSYSTEMCED, TblSYSTEMCREO and TblSYSTEMINV type this
    /// field as a nullable int.
    /// </summary>
    public string DefaultLicBorrowDuration { get; set; } = string.Empty;
    public GTYesNo DelConfigCurrentUser { get; set; } = GTYesNo.Inherit;
    public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;
    public GTYesNo FilterLang { get; set; } = GTYesNo.Inherit;
    public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;
    public string InstallDir { get; set; } = string.Empty;
    /// <summary>
    /// Starts at 14, where TblSYSTEMCED starts at 0 and TblSYSTEMCREO and TblSYSTEMINV start at
    /// null.
    /// </summary>
    public int? MaxLicBorrowDuration { get; set; } = 14;
    public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;
    public string StartupFolder { get; set; } = string.Empty;
    public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;
    public string UserConfigDir { get; set; } = string.Empty;
    public string UserConfigSldreg { get; set; } = string.Empty;
    public long Id { get; set; }
    public short Lang { get; set; }
    public long SystemEnvId { get; set; }
    public int? TimeoutFlexNetServer { get; set; }
}
