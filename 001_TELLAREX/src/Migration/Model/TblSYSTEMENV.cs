/*
 * Migration row of global system environment settings. Unlike the CED, CREO, INV and SWX rows,
 * which each carry a SystemEnvId, it has only its own Id. Nullable ints start null, shorts start
 * at 0, GTYesNo switches start at GTYesNo.Inherit and strings start empty.
 */
using Shared.Enums.SUT;

namespace Migration.Model;

public class TblSYSTEMENV
{
    /// <summary>
    /// The only byte array here and the only reference field without an initializer, so it is null
    /// on a new row while AuthProvider and AuthProviderSignature start empty.
    /// </summary>
    public byte[] AuthProviderConfig { get; set; }
    public int? DeleteFromClient { get; set; }
    public int? DisableSatServer { get; set; }
    public short DisplayInvalidProjects { get; set; }
    public long Id { get; set; }
    public int? ItemsPerPage { get; set; }
    public int? LicenseAutoCheckin { get; set; }
    /// <summary>
    /// SyncCronType is a short starting at 0 and SyncInterval a nullable int starting null, so a
    /// new row has a sync type of 0 and no interval.
    /// </summary>
    public short SyncCronType { get; set; }
    public int? SyncInterval { get; set; }
    public GTYesNo AlwaysShowPaa { get; set; } = GTYesNo.Inherit;
    public string AuthProvider { get; set; } = string.Empty;
    public string AuthProviderSignature { get; set; } = string.Empty;
    public GTYesNo Autostart { get; set; } = GTYesNo.Inherit;
    public GTYesNo CreateDesktopLink { get; set; } = GTYesNo.Inherit;
    /// <summary>
    /// The three DesktopLink strings start empty beside CreateDesktopLink, which starts at
    /// GTYesNo.Inherit.
    /// </summary>
    public string DesktopLinkArguments { get; set; } = string.Empty;
    public string DesktopLinkDisplayName { get; set; } = string.Empty;
    public string DesktopLinkExecutionPath { get; set; } = string.Empty;
    public GTYesNo DisableSupport { get; set; } = GTYesNo.Inherit;
    public GTYesNo DisplayLangSel { get; set; } = GTYesNo.Inherit;
    public GTYesNo DisplayWarnings { get; set; } = GTYesNo.Inherit;
    public GTYesNo GtfcAdmin { get; set; } = GTYesNo.Inherit;
    public string HelpUrl { get; set; } = string.Empty;
    public GTYesNo LogNoProjectPermissions { get; set; } = GTYesNo.Inherit;
    public GTYesNo PersistentStoolsLws { get; set; } = GTYesNo.Inherit;
    public GTYesNo PersistentUserLws { get; set; } = GTYesNo.Inherit;
    public GTYesNo SendErrorResult { get; set; } = GTYesNo.Inherit;
    public GTYesNo SendResult { get; set; } = GTYesNo.Inherit;
    public GTYesNo ShowAutoProjects { get; set; } = GTYesNo.Inherit;
    public string StoolsLw { get; set; } = string.Empty;
    public GTYesNo StoolsLwMapping { get; set; } = GTYesNo.Inherit;
    public string StoolsLwPath { get; set; } = string.Empty;
    public string StoolsServer { get; set; } = string.Empty;
    public GTYesNo SyncActive { get; set; } = GTYesNo.Inherit;
    public string SyncDestination { get; set; } = string.Empty;
    public string UserLw { get; set; } = string.Empty;
    public GTYesNo UserLwMapping { get; set; } = GTYesNo.Inherit;
    public string UserServer { get; set; } = string.Empty;
}
