/*
 * Migration row of CREO settings for one system environment, linked by SystemEnvId. It mixes
 * several kinds of fields: shorts that start at 0, nullable ints that start null unless given a
 * value, GTYesNo switches that start at GTYesNo.Inherit, and strings that start empty.
 */
using Api.Enums.SUT;
using Shared.Enums.SUT;

namespace Migration.Model;

public class TblSYSTEMCREO
{
    /// <summary>
    /// These shorts, from ConfigFileLocation to WcContextType, have no initializers and so read 0
    /// on a new instance; no meaning per value is fixed here.
    /// </summary>
    public short ConfigFileLocation { get; set; }
    public short DisplayInvalidProjects { get; set; }
    public long Id { get; set; }
    public short Lang { get; set; }
    /// <summary>
    /// MaxHttpUpload, MaxLicBorrowDuration, PTCDefaultLicServer, StopWssize and TimeoutFlexServer
    /// are null until set, so an unset value stays distinguishable from an explicit 0.
    /// </summary>
    public int? MaxHttpUpload { get; set; }
    public int? MaxLicBorrowDuration { get; set; }
    public int? PTCDefaultLicServer { get; set; }
    public int? StopWssize { get; set; }
    public short SyncProeKeys { get; set; }
    public long SystemEnvId { get; set; }
    public int? TimeoutFlexServer { get; set; }
    public short UiFileLocation { get; set; }
    public short UsePdm { get; set; }
    public short WcContextType { get; set; }
    public GTYesNo AutoReg { get; set; } = GTYesNo.Inherit;
    public GTYesNo AutoRen { get; set; } = GTYesNo.Inherit;
    public string BrowserUrls { get; set; } = string.Empty;
    public GTYesNo CalLicExtensions { get; set; } = GTYesNo.Inherit;
    public GTYesNo CompressWs { get; set; } = GTYesNo.Inherit;
    public GTYesNo ConfigInHome { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyConfigPro { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyConfigSup { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyConfigUi { get; set; } = GTYesNo.Inherit;
    public GTYesNo CopyConfVal { get; set; } = GTYesNo.Inherit;
    public string CreoAgentHome { get; set; } = string.Empty;
    public string Data { get; set; } = string.Empty;
    /// <summary>
    /// Unlike MaxLicBorrowDuration, which starts null, this nullable int starts at 0.
    /// </summary>
    public int? DefaultLicBorrowDuration { get; set; } = 0;
    public GTYesNo DelConfigProInAltPath { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigProInHome { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigProInStart { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigProInText { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigSupInText { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigUiInAltPath { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigUiInHome { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigUiInStart { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelConfigUiInText { get; set; } = GTYesNo.Inherit;
    public GTYesNo DeleteConfVal { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelMapkeysProInAltPath { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelMapkeysProInHome { get; set; } = GTYesNo.Inherit;
    public GTYesNo DelMapkeysProInText { get; set; } = GTYesNo.Inherit;
    public GTYesNo DisplayCreoSel { get; set; } = GTYesNo.Inherit;
    public GTYesNo DisplayLangSel { get; set; } = GTYesNo.Inherit;
    public GTYesNo DupGroup { get; set; } = GTYesNo.Inherit;
    public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;
    public GTYesNo EnableWfKeys { get; set; } = GTYesNo.Inherit;
    /// <summary>
    /// The only field typed GTExtractMapkeysPro instead of GTYesNo, taken from Api.Enums.SUT; it
    /// starts at that enum's Inherit member.
    /// </summary>
    public GTExtractMapkeysPro ExtractMapkeysPro { get; set; } = GTExtractMapkeysPro.Inherit;
    public GTYesNo ExtractMapkeysSup { get; set; } = GTYesNo.Inherit;
    public GTYesNo FilterCreoLang { get; set; } = GTYesNo.Inherit;
    public GTYesNo GetLicExtensions { get; set; } = GTYesNo.Inherit;
    public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;
    public string Mc { get; set; } = string.Empty;
    public GTYesNo OnlyProjectkey { get; set; } = GTYesNo.Inherit;
    /// <summary>
    /// OnlyProjectkey above and OnlyProjectKey here differ only in letter case; C# treats them as
    /// two separate members, each with its own value.
    /// </summary>
    public GTYesNo OnlyProjectKey { get; set; } = GTYesNo.Inherit;
    public GTYesNo OptimizeActivex { get; set; } = GTYesNo.Inherit;
    public string PlotConfigDir { get; set; } = string.Empty;
    public string PlotFileDir { get; set; } = string.Empty;
    public string ProeDir { get; set; } = string.Empty;
    public string ProeStdKey { get; set; } = string.Empty;
    public string ProeUserDir { get; set; } = string.Empty;
    /// <summary>
    /// The one nullable int with a non-zero start: a new row reads 4 here, and only an explicit
    /// assignment changes or clears it.
    /// </summary>
    public int? ProWtThreads { get; set; } = 4;
    public string PtcWfCache { get; set; } = string.Empty;
    public string PtcWfRoot { get; set; } = string.Empty;
    public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;
    public GTYesNo ShowNewVersionNotification { get; set; } = GTYesNo.Inherit;
    public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;
    public GTYesNo SyncOnDisconnect { get; set; } = GTYesNo.Inherit;
    public string TrailDir { get; set; } = string.Empty;
    public string UserConfigDir { get; set; } = string.Empty;
    public string UserConfigPro { get; set; } = string.Empty;
    public string UserConfigUi { get; set; } = string.Empty;
    /// <summary>
    /// WcContext, WcSrvName, WcSrvUrl and WcWs are strings starting empty, while the matching
    /// WcContextType above is a short starting at 0.
    /// </summary>
    public string WcContext { get; set; } = string.Empty;
    public GTYesNo WcSetOnline { get; set; } = GTYesNo.Inherit;
    public string WcSrvName { get; set; } = string.Empty;
    public string WcSrvUrl { get; set; } = string.Empty;
    public string WcWs { get; set; } = string.Empty;
}
