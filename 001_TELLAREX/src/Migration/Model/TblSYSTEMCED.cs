/*
 * Migration row of CED settings for one system environment, linked by SystemEnvId. Every GTYesNo
 * switch starts at GTYesNo.Inherit and every string starts empty, so a freshly built row carries
 * no explicit yes or no and no null text.
 */
using Shared.Enums.SUT;

namespace Migration.Model;

public class TblSYSTEMCED
{
    /// <summary>
    /// No initializer, so this stays null until set, while MaxLicBorrowDuration below starts at 0;
    /// a freshly built row therefore has null here and 0 there.
    /// </summary>
    public int? DefaultLicBorrowDuration { get; set; }
    public long Id { get; set; }
    public GTYesNo AllowInteraction { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelDefaultSettings { get; set; } = GTYesNo.Inherit;
    public string DelFiles { get; set; } = string.Empty;
    public GTYesNo DelPlotDefs { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelSolidPowerDir { get; set; } = GTYesNo.Inherit;
    public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;
    public GTYesNo HpglPlotten { get; set; } = GTYesNo.Inherit;
    public string InstallDir { get; set; } = string.Empty;
    public string JavaHome { get; set; } = string.Empty;
    public string Lang { get; set; } = string.Empty;
    public string LicenseServer { get; set; } = string.Empty;
    public int? MaxLicBorrowDuration { get; set; } = 0;
    public string PlotFile { get; set; } = string.Empty;
    public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;
    public string SolidPowerParts { get; set; } = string.Empty;
    public GTYesNo StoreLayoutFile { get; set; } = GTYesNo.Inherit;
    public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;
    /// <summary>
    /// Text here, while TblSYSTEMCREO stores its TimeoutFlexServer as a nullable int.
    /// </summary>
    public string TimeoutLicServer { get; set; } = string.Empty;
    public string TsProDir { get; set; } = string.Empty;
    public string UserDir { get; set; } = string.Empty;
    public GTYesNo UseTsPro { get; set; } = GTYesNo.Inherit;
    public string WgmHome { get; set; } = string.Empty;
    public string WmdtDir { get; set; } = string.Empty;
    public string WmdtDirCustom { get; set; } = string.Empty;
    public string WmdtProfile { get; set; } = string.Empty;
    public string WorkDir { get; set; } = string.Empty;
    public GTYesNo WritePlotDefs { get; set; } = GTYesNo.Inherit;
    public long SystemEnvId { get; set; }
    /// <summary>
    /// Unlike the GTYesNo switches above, this flag is a plain short and starts at 0.
    /// </summary>
    public short UsePdm { get; set; }
}
