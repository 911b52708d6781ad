    /*
     * Maps one row of the TblSYSTEMCREO table to an entity whose values all live in a per-instance
     * GTCreoSystemEnvsAspect object rather than in fields of its own. The constructor creates and
     * initializes that aspect first. Every public property afterwards only forwards its get and
     * set to the aspect member of the same name, so the entity adds no logic beyond identity.
     * Equality and hashing both rest solely on Id, which is also the table key, so any two
     * IGTCreoSystemEnvs objects with the same Id count as the same record. Resetting to defaults
     * is likewise handed to the aspect through an explicit interface member.
     */
    using System;
    using Shared.Enums.SUT;
    using Database.Model.System;
    using Database.Model.Templates.System;
    using PostSharp.Aspects;
    using Api.Enums.SUT;
    using CreoApp.Install.Enum;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// Datenbanktabelle TblSYSTEMCREO.
    /// </summary>
    [Database.Model.Templates.System.GTCreoSystemEnvsAspect()]
    [Table("TblSYSTEMCREO")]
    public sealed class GTTblCreoSystemEnv : IGTCreoSystemEnvs
    {
        /// <summary>
        /// Holds the values of every property below; each record gets its own instance.
        /// </summary>
        [NonSerialized]
        GTCreoSystemEnvsAspect creoSystemEnvsAspect;

        /// <summary>
        /// Gleicher Schlüssel?
        /// </summary>
        /// <param name="obj">Vergleichsobjekt</param>
        /// <returns>Vergleichsergebnis.</returns>
        public override bool Equals(object obj)
        {
            // The pattern test fails for null and for any object that does not implement
            // IGTCreoSystemEnvs, so both cases return false without reading any Id. It accepts any
            // implementer of the interface, not only GTTblCreoSystemEnv, so an object of another
            // class carrying the same interface can compare equal to this one.
            if (!(obj is Database.Model.Templates.System.IGTCreoSystemEnvs sysEnv))
                return false;
            // Only Id is compared, read on this side through AsInterface(). For example, an
            // instance with Id 42 equals any other implementer whose Id is 42, even when every
            // other property of the two differs.
            return this.AsInterface().Id == sysEnv.Id;
        }

        /// <summary>
        /// Hashcode.
        /// </summary>
        /// <returns>Hashcode.</returns>
        public override int GetHashCode()
        {
            // Hashes the same Id that Equals compares, so equal records always share a hash code.
            // Because Id has a public setter, an instance whose Id changes while it sits in a
            // HashSet or serves as a dictionary key will no longer be found, since lookups then
            // use the new hash.
            return this.AsInterface().Id.GetHashCode();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GTTblCreoSystemEnv"/> class.
        /// </summary>
        public GTTblCreoSystemEnv()
        {
            // CreateInstance receives AdviceArgs wrapping this, tying the new aspect to this
            // entity. The result is cast to GTCreoSystemEnvsAspect, so any other return type
            // throws InvalidCastException here. The field must be assigned before any property is
            // touched, because each accessor dereferences it.
            creoSystemEnvsAspect = (GTCreoSystemEnvsAspect)new GTCreoSystemEnvsAspect().CreateInstance(new AdviceArgs(this));
            // Runs the aspect's runtime initialization on the instance created on the line above.
            // It has to come second because it acts on that object.
            creoSystemEnvsAspect.RuntimeInitializeInstance();
        }

        /// <summary>
        /// This and every following property keeps no state in this class. Get returns and set
        /// stores the aspect member of the same name, with no checks, conversion or change
        /// notification here, so any validation or defaulting can only happen inside the aspect.
        /// </summary>
        public string AdditionalFiles
        {
            // The field is assigned only in the constructor and never reassigned in this class, so
            // every accessor talks to the same aspect for the whole life of the object.
            get { return creoSystemEnvsAspect.AdditionalFiles; }
            set { creoSystemEnvsAspect.AdditionalFiles = value; }
        }

        public string AdminPassword
        {
            get { return creoSystemEnvsAspect.AdminPassword; }
            set { creoSystemEnvsAspect.AdminPassword = value; }
        }

        public string AdminUserName
        {
            get { return creoSystemEnvsAspect.AdminUserName; }
            set { creoSystemEnvsAspect.AdminUserName = value; }
        }

        public string AltPath
        {
            get { return creoSystemEnvsAspect.AltPath; }
            set { creoSystemEnvsAspect.AltPath = value; }
        }

        /// <summary>
        /// GTYesNo properties such as this one hold values of that enum rather than bool, so
        /// callers compare against its members instead of true or false.
        /// </summary>
        public GTYesNo AutoReg
        {
            get { return creoSystemEnvsAspect.AutoReg; }
            set { creoSystemEnvsAspect.AutoReg = value; }
        }

        public GTYesNo AutoRen
        {
            get { return creoSystemEnvsAspect.AutoRen; }
            set { creoSystemEnvsAspect.AutoRen = value; }
        }

        public string BrowserUrls
        {
            get { return creoSystemEnvsAspect.BrowserUrls; }
            set { creoSystemEnvsAspect.BrowserUrls = value; }
        }

        public GTYesNo CalLicExtensions
        {
            get { return creoSystemEnvsAspect.CalLicExtensions; }
            set { creoSystemEnvsAspect.CalLicExtensions = value; }
        }

        public GTYesNo CompressWs
        {
            get { return creoSystemEnvsAspect.CompressWs; }
            set { creoSystemEnvsAspect.CompressWs = value; }
        }

        /// <summary>
        /// A plain int, unlike the int? properties further down, so it always holds a number and
        /// cannot express an unset value. Its range is not checked here.
        /// </summary>
        public int ConfigFileLocation
        {
            get { return creoSystemEnvsAspect.ConfigFileLocation; }
            set { creoSystemEnvsAspect.ConfigFileLocation = value; }
        }

        public GTYesNo ConfigInHome
        {
            get { return creoSystemEnvsAspect.ConfigInHome; }
            set { creoSystemEnvsAspect.ConfigInHome = value; }
        }

        public GTYesNo CopyConfigPro
        {
            get { return creoSystemEnvsAspect.CopyConfigPro; }
            set { creoSystemEnvsAspect.CopyConfigPro = value; }
        }

        public GTYesNo CopyConfigSup
        {
            get { return creoSystemEnvsAspect.CopyConfigSup; }
            set { creoSystemEnvsAspect.CopyConfigSup = value; }
        }

        public GTYesNo CopyConfigUi
        {
            get { return creoSystemEnvsAspect.CopyConfigUi; }
            set { creoSystemEnvsAspect.CopyConfigUi = value; }
        }

        public GTYesNo CopyConfVal
        {
            get { return creoSystemEnvsAspect.CopyConfVal; }
            set { creoSystemEnvsAspect.CopyConfVal = value; }
        }

        /// <summary>
        /// A nullable DateTime. Null passes through unchanged in both directions, so a record may
        /// carry no date at all.
        /// </summary>
        public DateTime? CredentialsEol
        {
            get { return creoSystemEnvsAspect.CredentialsEol; }
            set { creoSystemEnvsAspect.CredentialsEol = value; }
        }

        public string CreoAgentHome
        {
            get { return creoSystemEnvsAspect.CreoAgentHome; }
            set { creoSystemEnvsAspect.CreoAgentHome = value; }
        }

        public string Data
        {
            get { return creoSystemEnvsAspect.Data; }
            set { creoSystemEnvsAspect.Data = value; }
        }

        /// <summary>
        /// int? lets the aspect hold null, and the setter stores null as given rather than turning
        /// it into a number. The same holds for the other int? properties below.
        /// </summary>
        public int? DefaultLicBorrowDuration
        {
            get { return creoSystemEnvsAspect.DefaultLicBorrowDuration; }
            set { creoSystemEnvsAspect.DefaultLicBorrowDuration = value; }
        }

        public GTYesNo DelConfigProInAltPath
        {
            get { return creoSystemEnvsAspect.DelConfigProInAltPath; }
            set { creoSystemEnvsAspect.DelConfigProInAltPath = value; }
        }

        public GTYesNo DelConfigProInHome
        {
            get { return creoSystemEnvsAspect.DelConfigProInHome; }
            set { creoSystemEnvsAspect.DelConfigProInHome = value; }
        }

        public GTYesNo DelConfigProInStart
        {
            get { return creoSystemEnvsAspect.DelConfigProInStart; }
            set { creoSystemEnvsAspect.DelConfigProInStart = value; }
        }

        public GTYesNo DelConfigProInText
        {
            get { return creoSystemEnvsAspect.DelConfigProInText; }
            set { creoSystemEnvsAspect.DelConfigProInText = value; }
        }

        public GTYesNo DelConfigSupInAltPath
        {
            get { return creoSystemEnvsAspect.DelConfigSupInAltPath; }
            set { creoSystemEnvsAspect.DelConfigSupInAltPath = value; }
        }

        public GTYesNo DelConfigSupInText
        {
            get { return creoSystemEnvsAspect.DelConfigSupInText; }
            set { creoSystemEnvsAspect.DelConfigSupInText = value; }
        }

        public GTYesNo DelConfigUiInAltPath
        {
            get { return creoSystemEnvsAspect.DelConfigUiInAltPath; }
            set { creoSystemEnvsAspect.DelConfigUiInAltPath = value; }
        }

        public GTYesNo DelConfigUiInHome
        {
            get { return creoSystemEnvsAspect.DelConfigUiInHome; }
            set { creoSystemEnvsAspect.DelConfigUiInHome = value; }
        }

        public GTYesNo DelConfigUiInStart
        {
            get { return creoSystemEnvsAspect.DelConfigUiInStart; }
            set { creoSystemEnvsAspect.DelConfigUiInStart = value; }
        }

        public GTYesNo DelConfigUiInText
        {
            get { return creoSystemEnvsAspect.DelConfigUiInText; }
            set { creoSystemEnvsAspect.DelConfigUiInText = value; }
        }

        public GTYesNo DeleteConfVal
        {
            get { return creoSystemEnvsAspect.DeleteConfVal; }
            set { creoSystemEnvsAspect.DeleteConfVal = value; }
        }

        public GTYesNo DelMapkeysProInAltPath
        {
            get { return creoSystemEnvsAspect.DelMapkeysProInAltPath; }
            set { creoSystemEnvsAspect.DelMapkeysProInAltPath = value; }
        }

        public GTYesNo DelMapkeysProInHome
        {
            get { return creoSystemEnvsAspect.DelMapkeysProInHome; }
            set { creoSystemEnvsAspect.DelMapkeysProInHome = value; }
        }

        public GTYesNo DelMapkeysProInText
        {
            get { return creoSystemEnvsAspect.DelMapkeysProInText; }
            set { creoSystemEnvsAspect.DelMapkeysProInText = value; }
        }

        public GTYesNo DisplayCreoSel
        {
            get { return creoSystemEnvsAspect.DisplayCreoSel; }
            set { creoSystemEnvsAspect.DisplayCreoSel = value; }
        }

        public int DisplayInvalidProjects
        {
            get { return creoSystemEnvsAspect.DisplayInvalidProjects; }
            set { creoSystemEnvsAspect.DisplayInvalidProjects = value; }
        }

        public GTYesNo DisplayLangSel
        {
            get { return creoSystemEnvsAspect.DisplayLangSel; }
            set { creoSystemEnvsAspect.DisplayLangSel = value; }
        }

        public GTYesNo DoTaskKills
        {
            get { return creoSystemEnvsAspect.DoTaskKills; }
            set { creoSystemEnvsAspect.DoTaskKills = value; }
        }

        public GTYesNo DupGroup
        {
            get { return creoSystemEnvsAspect.DupGroup; }
            set { creoSystemEnvsAspect.DupGroup = value; }
        }

        public GTYesNo EnableStopBatches
        {
            get { return creoSystemEnvsAspect.EnableStopBatches; }
            set { creoSystemEnvsAspect.EnableStopBatches = value; }
        }

        public GTYesNo EnableWfKeys
        {
            get { return creoSystemEnvsAspect.EnableWfKeys; }
            set { creoSystemEnvsAspect.EnableWfKeys = value; }
        }

        /// <summary>
        /// Unlike the neighbouring GTYesNo flags, this property uses its own enum,
        /// GTExtractMapkeysPro, while its Sup counterpart below stays GTYesNo.
        /// </summary>
        public GTExtractMapkeysPro ExtractMapkeysPro
        {
            get { return creoSystemEnvsAspect.ExtractMapkeysPro; }
            set { creoSystemEnvsAspect.ExtractMapkeysPro = value; }
        }

        public GTYesNo ExtractMapkeysSup
        {
            get { return creoSystemEnvsAspect.ExtractMapkeysSup; }
            set { creoSystemEnvsAspect.ExtractMapkeysSup = value; }
        }

        public GTYesNo FilterCreoLang
        {
            get { return creoSystemEnvsAspect.FilterCreoLang; }
            set { creoSystemEnvsAspect.FilterCreoLang = value; }
        }

        /// <summary>
        /// Kept as a string rather than a number, so whatever text the caller writes is stored as
        /// is, with no parsing or unit check here.
        /// </summary>
        public string FreeDiskSpace
        {
            get { return creoSystemEnvsAspect.FreeDiskSpace; }
            set { creoSystemEnvsAspect.FreeDiskSpace = value; }
        }

        public GTYesNo GetLicExtensions
        {
            get { return creoSystemEnvsAspect.GetLicExtensions; }
            set { creoSystemEnvsAspect.GetLicExtensions = value; }
        }

        public GTYesNo GetUsedBy
        {
            get { return creoSystemEnvsAspect.GetUsedBy; }
            set { creoSystemEnvsAspect.GetUsedBy = value; }
        }

        /// <summary>
        /// [Key] marks Id as the primary key for the data-annotation mapping. Equals and
        /// GetHashCode use the same value, so row identity and object identity line up.
        /// </summary>
        [Key]
        public long Id
        {
            // Reading the key also goes through the aspect, so the value the mapping sees is
            // whatever the aspect currently holds.
            get { return creoSystemEnvsAspect.Id; }
            set { creoSystemEnvsAspect.Id = value; }
        }

        public GTYesNo InstallDiagnosticTools
        {
            get { return creoSystemEnvsAspect.InstallDiagnosticTools; }
            set { creoSystemEnvsAspect.InstallDiagnosticTools = value; }
        }

        public string InstallExecutionPath
        {
            get { return creoSystemEnvsAspect.InstallExecutionPath; }
            set { creoSystemEnvsAspect.InstallExecutionPath = value; }
        }

        public GTYesNo InstallHelp
        {
            get { return creoSystemEnvsAspect.InstallHelp; }
            set { creoSystemEnvsAspect.InstallHelp = value; }
        }

        /// <summary>
        /// InstallMethod here and InstallType below take the GTCreoInstallMethod and
        /// GTCreoInstallType enums. Their setters accept any value of those types, including
        /// numbers cast to an undefined member, because nothing here checks them.
        /// </summary>
        public GTCreoInstallMethod InstallMethod
        {
            get { return creoSystemEnvsAspect.InstallMethod; }
            set { creoSystemEnvsAspect.InstallMethod = value; }
        }

        public string InstallTargetFolder
        {
            get { return creoSystemEnvsAspect.InstallTargetFolder; }
            set { creoSystemEnvsAspect.InstallTargetFolder = value; }
        }

        public GTYesNo InstallThumbnailViewer
        {
            get { return creoSystemEnvsAspect.InstallThumbnailViewer; }
            set { creoSystemEnvsAspect.InstallThumbnailViewer = value; }
        }

        public GTCreoInstallType InstallType
        {
            get { return creoSystemEnvsAspect.InstallType; }
            set { creoSystemEnvsAspect.InstallType = value; }
        }

        public int Lang
        {
            get { return creoSystemEnvsAspect.Lang; }
            set { creoSystemEnvsAspect.Lang = value; }
        }

        public int? MaxHttpUpload
        {
            get { return creoSystemEnvsAspect.MaxHttpUpload; }
            set { creoSystemEnvsAspect.MaxHttpUpload = value; }
        }

        public int? MaxLicBorrowDuration
        {
            get { return creoSystemEnvsAspect.MaxLicBorrowDuration; }
            set { creoSystemEnvsAspect.MaxLicBorrowDuration = value; }
        }

        public string Mc
        {
            get { return creoSystemEnvsAspect.Mc; }
            set { creoSystemEnvsAspect.Mc = value; }
        }

        public GTYesNo OnlyProjectKey
        {
            get { return creoSystemEnvsAspect.OnlyProjectKey; }
            set { creoSystemEnvsAspect.OnlyProjectKey = value; }
        }

        public GTYesNo OptimizeActivex
        {
            get { return creoSystemEnvsAspect.OptimizeActivex; }
            set { creoSystemEnvsAspect.OptimizeActivex = value; }
        }

        public string PlotConfigDir
        {
            get { return creoSystemEnvsAspect.PlotConfigDir; }
            set { creoSystemEnvsAspect.PlotConfigDir = value; }
        }

        public string PlotFileDir
        {
            get { return creoSystemEnvsAspect.PlotFileDir; }
            set { creoSystemEnvsAspect.PlotFileDir = value; }
        }

        public string ProeDir
        {
            get { return creoSystemEnvsAspect.ProeDir; }
            set { creoSystemEnvsAspect.ProeDir = value; }
        }

        public string ProeStdKey
        {
            get { return creoSystemEnvsAspect.ProeStdKey; }
            set { creoSystemEnvsAspect.ProeStdKey = value; }
        }

        public string ProeUserDir
        {
            get { return creoSystemEnvsAspect.ProeUserDir; }
            set { creoSystemEnvsAspect.ProeUserDir = value; }
        }

        public int? ProWtThreads
        {
            get { return creoSystemEnvsAspect.ProWtThreads; }
            set { creoSystemEnvsAspect.ProWtThreads = value; }
        }

        public int? PTCDefaultLicServer
        {
            get { return creoSystemEnvsAspect.PTCDefaultLicServer; }
            set { creoSystemEnvsAspect.PTCDefaultLicServer = value; }
        }

        public string PtcWfCache
        {
            get { return creoSystemEnvsAspect.PtcWfCache; }
            set { creoSystemEnvsAspect.PtcWfCache = value; }
        }

        public string PtcWfRoot
        {
            get { return creoSystemEnvsAspect.PtcWfRoot; }
            set { creoSystemEnvsAspect.PtcWfRoot = value; }
        }

        public string SetupFolder
        {
            get { return creoSystemEnvsAspect.SetupFolder; }
            set { creoSystemEnvsAspect.SetupFolder = value; }
        }

        public GTYesNo ShowLics
        {
            get { return creoSystemEnvsAspect.ShowLics; }
            set { creoSystemEnvsAspect.ShowLics = value; }
        }

        public GTYesNo ShowNewVersionNotification
        {
            get { return creoSystemEnvsAspect.ShowNewVersionNotification; }
            set { creoSystemEnvsAspect.ShowNewVersionNotification = value; }
        }

        /// <summary>
        /// [NotMapped] keeps this reference out of the table columns, so it is never loaded or
        /// saved with the row. It exists only in the aspect, set by whoever assigns it.
        /// </summary>
        [NotMapped]
        public IGTStandardSystemEnvs StandardSystemEnvs
        {
            get { return creoSystemEnvsAspect.StandardSystemEnvs; }
            set { creoSystemEnvsAspect.StandardSystemEnvs = value; }
        }

        public int? StopWssize
        {
            get { return creoSystemEnvsAspect.StopWssize; }
            set { creoSystemEnvsAspect.StopWssize = value; }
        }

        public GTYesNo SyncBeforeProjectStart
        {
            get { return creoSystemEnvsAspect.SyncBeforeProjectStart; }
            set { creoSystemEnvsAspect.SyncBeforeProjectStart = value; }
        }

        public GTYesNo SyncOnDisconnect
        {
            get { return creoSystemEnvsAspect.SyncOnDisconnect; }
            set { creoSystemEnvsAspect.SyncOnDisconnect = value; }
        }

        public int SyncProeKeys
        {
            get { return creoSystemEnvsAspect.SyncProeKeys; }
            set { creoSystemEnvsAspect.SyncProeKeys = value; }
        }

        /// <summary>
        /// A second long value that is not the key, so Equals and GetHashCode ignore it. Two
        /// records with the same Id but different SystemEnvId still compare equal and hash alike.
        /// </summary>
        public long SystemEnvId
        {
            get { return creoSystemEnvsAspect.SystemEnvId; }
            set { creoSystemEnvsAspect.SystemEnvId = value; }
        }

        public int? TimeoutFlexServer
        {
            get { return creoSystemEnvsAspect.TimeoutFlexServer; }
            set { creoSystemEnvsAspect.TimeoutFlexServer = value; }
        }

        public string TrailDir
        {
            get { return creoSystemEnvsAspect.TrailDir; }
            set { creoSystemEnvsAspect.TrailDir = value; }
        }

        public int UiFileLocation
        {
            get { return creoSystemEnvsAspect.UiFileLocation; }
            set { creoSystemEnvsAspect.UiFileLocation = value; }
        }

        public GTYesNo UseAltPath
        {
            get { return creoSystemEnvsAspect.UseAltPath; }
            set { creoSystemEnvsAspect.UseAltPath = value; }
        }

        public int UsePdm
        {
            get { return creoSystemEnvsAspect.UsePdm; }
            set { creoSystemEnvsAspect.UsePdm = value; }
        }

        public string UserConfigDir
        {
            get { return creoSystemEnvsAspect.UserConfigDir; }
            set { creoSystemEnvsAspect.UserConfigDir = value; }
        }

        public string UserConfigPro
        {
            get { return creoSystemEnvsAspect.UserConfigPro; }
            set { creoSystemEnvsAspect.UserConfigPro = value; }
        }

        public string UserConfigUi
        {
            get { return creoSystemEnvsAspect.UserConfigUi; }
            set { creoSystemEnvsAspect.UserConfigUi = value; }
        }

        public string WcContext
        {
            get { return creoSystemEnvsAspect.WcContext; }
            set { creoSystemEnvsAspect.WcContext = value; }
        }

        public int WcContextType
        {
            get { return creoSystemEnvsAspect.WcContextType; }
            set { creoSystemEnvsAspect.WcContextType = value; }
        }

        public GTYesNo WcSetOnline
        {
            get { return creoSystemEnvsAspect.WcSetOnline; }
            set { creoSystemEnvsAspect.WcSetOnline = value; }
        }

        public string WcSrvName
        {
            get { return creoSystemEnvsAspect.WcSrvName; }
            set { creoSystemEnvsAspect.WcSrvName = value; }
        }

        public string WcSrvUrl
        {
            get { return creoSystemEnvsAspect.WcSrvUrl; }
            set { creoSystemEnvsAspect.WcSrvUrl = value; }
        }

        public string WcWs
        {
            get { return creoSystemEnvsAspect.WcWs; }
            set { creoSystemEnvsAspect.WcWs = value; }
        }

        public GTYesNo WriteFireWallEntries
        {
            get { return creoSystemEnvsAspect.WriteFireWallEntries; }
            set { creoSystemEnvsAspect.WriteFireWallEntries = value; }
        }

        public string XmlFiles
        {
            get { return creoSystemEnvsAspect.XmlFiles; }
            set { creoSystemEnvsAspect.XmlFiles = value; }
        }

        /// <summary>
        /// An explicit interface implementation, so it can only be called through an
        /// IGTHasDefaults&lt;IGTCreoSystemEnvs&gt; reference, not on a variable typed as
        /// GTTblCreoSystemEnv. It returns whatever the aspect's SetToDefault returns, which need
        /// not be this instance.
        /// </summary>
        IGTCreoSystemEnvs IGTHasDefaults<IGTCreoSystemEnvs>.SetToDefault()
        {
            // The cast throws InvalidCastException if the aspect does not implement
            // IGTHasDefaults<IGTCreoSystemEnvs>. Whatever SetToDefault changes in the aspect shows
            // through every property of this entity afterwards, since they read nothing else.
            return ((IGTHasDefaults<IGTCreoSystemEnvs>)creoSystemEnvsAspect).SetToDefault();
        }
    }
}
