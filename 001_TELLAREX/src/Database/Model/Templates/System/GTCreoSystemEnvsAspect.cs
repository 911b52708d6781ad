/*
 * Adds a complete set of system-environment settings to the class it is applied to, through
 * PostSharp: IntroduceInterface makes that class implement IGTCreoSystemEnvs, each property below
 * is introduced onto it, and SetToDefault assigns fixed values to nearly all of them. Values come
 * in two stages. The property initializers give the starting state: most yes/no switches Inherit,
 * strings empty, numbers 0 or null. Only a call to SetToDefault puts concrete Yes/No values, codes
 * and paths in place. The data annotations [Key] and [NotMapped] are copied to the target with the
 * other attributes, so they decide how the target class is mapped.
 */
namespace Database.Model.Templates.System
{
    using global::System;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using Api.Enums.SUT;
    using CreoApp.Install.Enum;
    using PostSharp.Aspects;
    using PostSharp.Aspects.Advices;
    using PostSharp.Serialization;
    using Shared.Enums.SUT;

    /// <summary>
    /// Brings the Creo settings of a system environment into its target (GTTblCreoSystemEnv). The
    /// members, their starting values and the defaults are those of <see cref="TblSYSTEMCREO"/>;
    /// the short codes of that template are ints here, as the TblSYSTEMCREO columns are mapped.
    /// </summary>
    [IntroduceInterface(typeof(IGTCreoSystemEnvs))]
    [PSerializable]
    public class GTCreoSystemEnvsAspect : InstanceLevelAspect, IGTCreoSystemEnvs
    {
        /// <summary>
        /// Every property carries the same pair of attributes. IntroduceMember with
        /// OverrideAction.Ignore adds the property to the target unless the target already declares
        /// a member of that name; in that case PostSharp skips the introduction without an error.
        /// CopyCustomAttributes with MergeAddProperty copies each attribute of the aspect's
        /// property onto the introduced one. A property added here needs both attributes, or it is
        /// not added to the target as a member of its own and its attributes do not reach it.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string AdditionalFiles { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string AdminPassword { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string AdminUserName { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string AltPath { get; set; } = string.Empty;

        /// <summary>
        /// Starts at Inherit, like most GTYesNo members here, and SetToDefault replaces it with No.
        /// Code that reads a new instance without calling SetToDefault sees Inherit, not the
        /// default.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo AutoReg { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo AutoRen { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string BrowserUrls { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo CalLicExtensions { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo CompressWs { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Has no initializer, so a new instance holds 0, and SetToDefault sets 2. The int codes in
        /// this class carry no enum, so the compiler does not check which numbers are valid.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int ConfigFileLocation { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo ConfigInHome { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo CopyConfigPro { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo CopyConfigSup { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo CopyConfigUi { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo CopyConfVal { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Nullable. It starts null, and SetToDefault assigns default, which for DateTime? is also
        /// null.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public DateTime? CredentialsEol { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string CreoAgentHome { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string Data { get; set; } = string.Empty;

        /// <summary>
        /// Starts at 0, but SetToDefault sets 10, so the value depends on whether the reset has
        /// run.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int? DefaultLicBorrowDuration { get; set; } = 0;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigProInAltPath { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigProInHome { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigProInStart { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigProInText { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigSupInAltPath { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigSupInText { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigUiInAltPath { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigUiInHome { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigUiInStart { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelConfigUiInText { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DeleteConfVal { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelMapkeysProInAltPath { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelMapkeysProInHome { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DelMapkeysProInText { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DisplayCreoSel { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// A plain int that starts at 0; SetToDefault sets 1.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int DisplayInvalidProjects { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DisplayLangSel { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DoTaskKills { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo DupGroup { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo EnableWfKeys { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Uses its own enum GTExtractMapkeysPro rather than GTYesNo and has no initializer, so it
        /// starts at that enum's zero value. SetToDefault sets GTExtractMapkeysPro.Yes.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTExtractMapkeysPro ExtractMapkeysPro { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo ExtractMapkeysSup { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo FilterCreoLang { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// SetToDefault does not assign this string, so it keeps whatever it held before the reset
        /// (empty on a new instance).
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string FreeDiskSpace { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo GetLicExtensions { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// [Key] is copied along with the other attributes, so Id becomes the key of the target
        /// class for data-annotation mapping. SetToDefault never assigns Id, so a reset keeps the
        /// current key value.
        /// </summary>
        [Key]
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public long Id { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo InstallDiagnosticTools { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string InstallExecutionPath { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo InstallHelp { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// GTCreoInstallMethod has the single member Automatic, with value 0, so the unset starting
        /// value and the value SetToDefault assigns are the same.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTCreoInstallMethod InstallMethod { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string InstallTargetFolder { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo InstallThumbnailViewer { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// As with InstallMethod, Upgrade is the only member of GTCreoInstallType, so it is both
        /// the starting value and the default.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTCreoInstallType InstallType { get; set; }

        /// <summary>
        /// Held as an int. SetToDefault stores the numeric value of GTLanguage.English, so
        /// renumbering that enum changes what is stored.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int Lang { get; set; }

        /// <summary>
        /// Null until SetToDefault runs, which sets 4.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int? MaxHttpUpload { get; set; }

        /// <summary>
        /// Null at start; SetToDefault sets 14, four more than the 10 it gives
        /// DefaultLicBorrowDuration.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int? MaxLicBorrowDuration { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string Mc { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo OnlyProjectKey { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo OptimizeActivex { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string PlotConfigDir { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string PlotFileDir { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string ProeDir { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string ProeStdKey { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string ProeUserDir { get; set; } = string.Empty;

        /// <summary>
        /// Starts at 4. SetToDefault does not assign it, so 4, or any value set later, survives a
        /// reset.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int? ProWtThreads { get; set; } = 4;

        /// <summary>
        /// Null at start and never assigned by SetToDefault, so it stays as it was across a reset.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int? PTCDefaultLicServer { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string PtcWfCache { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string PtcWfRoot { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string SetupFolder { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo ShowNewVersionNotification { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// [NotMapped] travels to the target too, so this reference is excluded from
        /// data-annotation mapping and is never one of the mapped columns. SetToDefault sets it to
        /// null.
        /// </summary>
        [NotMapped]
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public IGTStandardSystemEnvs StandardSystemEnvs { get; set; }

        /// <summary>
        /// Null at start; SetToDefault sets 0, so after a reset it is no longer null.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int? StopWssize { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo SyncOnDisconnect { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Another int with no initializer, so it starts at 0, and SetToDefault does not assign it.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int SyncProeKeys { get; set; }

        /// <summary>
        /// Starts at 0; SetToDefault sets -1, so a reset instance holds a different value here from
        /// a new one.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public long SystemEnvId { get; set; }

        /// <summary>
        /// Null at start; SetToDefault sets 0.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int? TimeoutFlexServer { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string TrailDir { get; set; } = string.Empty;

        /// <summary>
        /// Starts at 0; SetToDefault sets 1.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int UiFileLocation { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo UseAltPath { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Starts at 0; SetToDefault sets 2.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int UsePdm { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string UserConfigDir { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string UserConfigPro { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string UserConfigUi { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string WcContext { get; set; } = string.Empty;

        /// <summary>
        /// Starts at 0; SetToDefault sets 3. Nothing in this code links that number to the
        /// GTContextType name written into WcContext.
        /// </summary>
        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public int WcContextType { get; set; }

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo WcSetOnline { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string WcSrvName { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string WcSrvUrl { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string WcWs { get; set; } = string.Empty;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public GTYesNo WriteFireWallEntries { get; set; } = GTYesNo.Inherit;

        [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        public string XmlFiles { get; set; } = string.Empty;
        /// <summary>
        /// Resets the settings as <see cref="TblSYSTEMCREO.SetToDefault"/> does and clears the
        /// loaded environment; returns this instance.
        /// </summary>
        public IGTCreoSystemEnvs SetToDefault()
        {
            // Each step is a plain assignment that reads no other property, so the order does not
            // matter. A repeat call gives the same result, except for WcSrvName and WcSrvUrl,
            // which are computed when the call runs. Five properties are not assigned here and
            // keep their current values: Id, FreeDiskSpace, ProWtThreads, PTCDefaultLicServer and
            // SyncProeKeys.
            AdditionalFiles = string.Empty;
            AdminPassword = string.Empty;
            AdminUserName = string.Empty;
            AltPath = string.Empty;
            // UseAltPath is set here, next to AltPath, rather than where it is declared; after the
            // reset it is No and AltPath is empty.
            UseAltPath = GTYesNo.No;
            AutoReg = GTYesNo.No;
            AutoRen = GTYesNo.No;
            BrowserUrls = string.Empty;
            CalLicExtensions = GTYesNo.No;
            CompressWs = GTYesNo.No;
            ConfigFileLocation = 2;
            ConfigInHome = GTYesNo.No;
            // The three CopyConfig switches and CopyConfVal default to Yes, while DeleteConfVal
            // further down defaults to No.
            CopyConfigPro = GTYesNo.Yes;
            CopyConfigSup = GTYesNo.Yes;
            CopyConfigUi = GTYesNo.Yes;
            CredentialsEol = default;
            CopyConfVal = GTYesNo.Yes;
            // The string is kept exactly as written; the %...% placeholders are not expanded here.
            // PtcWfRoot below receives the same text.
            CreoAgentHome = @"%APPDATA%\PTC\ProENGINEER\%GARDENOR_PROERELEASE%";
            // 10, against the initializer's 0; MaxLicBorrowDuration below gets 14.
            DefaultLicBorrowDuration = 10;
            DelConfigProInHome = GTYesNo.Yes;
            DelConfigProInStart = GTYesNo.Yes;
            DelConfigProInText = GTYesNo.Yes;
            DelConfigProInAltPath = GTYesNo.Yes;
            DelConfigSupInAltPath = GTYesNo.Yes;
            DelConfigUiInAltPath = GTYesNo.Yes;
            DelConfigSupInText = GTYesNo.Yes;
            // Two of the DelConfigUi switches default to No, while DelConfigUiInAltPath and
            // DelConfigUiInText default to Yes. In the DelConfigPro set, by contrast, all four are
            // Yes.
            DelConfigUiInHome = GTYesNo.No;
            DelConfigUiInStart = GTYesNo.No;
            DelConfigUiInText = GTYesNo.Yes;
            DelMapkeysProInAltPath = GTYesNo.Yes;
            DelMapkeysProInHome = GTYesNo.Yes;
            DelMapkeysProInText = GTYesNo.Yes;
            // DeleteConfVal defaults to No, although CopyConfVal above defaults to Yes.
            DeleteConfVal = GTYesNo.No;
            DisplayCreoSel = GTYesNo.No;
            // A raw 1, where a new instance holds 0.
            DisplayInvalidProjects = 1;
            DisplayLangSel = GTYesNo.No;
            DoTaskKills = GTYesNo.No;
            DupGroup = GTYesNo.Yes;
            EnableStopBatches = GTYesNo.No;
            EnableWfKeys = GTYesNo.No;
            // The only assignment that uses GTExtractMapkeysPro; ExtractMapkeysSup on the next
            // line uses GTYesNo.
            ExtractMapkeysPro = GTExtractMapkeysPro.Yes;
            ExtractMapkeysSup = GTYesNo.Yes;
            GetLicExtensions = GTYesNo.Yes;
            GetUsedBy = GTYesNo.No;
            InstallDiagnosticTools = GTYesNo.No;
            InstallExecutionPath = string.Empty;
            InstallHelp = GTYesNo.No;
            // Matches the starting value, since Automatic is the enum's only member; the same
            // holds for InstallType below.
            InstallMethod = GTCreoInstallMethod.Automatic;
            InstallTargetFolder = string.Empty;
            InstallThumbnailViewer = GTYesNo.No;
            InstallType = GTCreoInstallType.Upgrade;
            // -1 rather than the 0 a new instance holds.
            SystemEnvId = -1;
            // The cast is needed because Lang is an int; the stored number is whatever value
            // GTLanguage.English is declared with.
            Lang = (int) GTLanguage.English;
            // MaxHttpUpload goes from null to 4, and MaxLicBorrowDuration from null to 14.
            MaxHttpUpload = 4;
            MaxLicBorrowDuration = 14;
            OptimizeActivex = GTYesNo.No;
            PlotConfigDir = @"%GARDENOR_CONFIGURATION_DIR%\plot";
            // %TEMP% is kept unexpanded; TrailDir below uses the same placeholder with a subfolder
            // added.
            PlotFileDir = "%TEMP%";
            ProeDir = string.Empty;
            ProeStdKey = string.Empty;
            ProeUserDir = string.Empty;
            // Refers to %PTC_WF_ROOT% by name. Neither string is expanded here, so it does not
            // matter that PtcWfRoot is assigned on the next line.
            PtcWfCache = @"%PTC_WF_ROOT%\Cache";
            PtcWfRoot = @"%APPDATA%\PTC\ProENGINEER\%GARDENOR_PROERELEASE%";
            // ShowLics defaults to Yes, unlike DisplayCreoSel, DisplayLangSel and
            // ShowNewVersionNotification, which default to No.
            ShowLics = GTYesNo.Yes;
            SetupFolder = string.Empty;
            Data = string.Empty;
            Mc = string.Empty;
            OnlyProjectKey = GTYesNo.No;
            // StopWssize goes from null to 0, so after a reset it is no longer null.
            StopWssize = 0;
            // nameof yields the text Standard, so WcContext and WcWs (below) store the member name
            // as a string. Renaming GTContextType.Standard changes the stored text.
            WcContext = nameof(GTContextType.Standard);
            // A raw 3, set independently of the WcContext string above.
            WcContextType = 3;
            WcSetOnline = GTYesNo.No;
            // Read from Environment.MachineName at call time, so the default is the name of the
            // machine running the reset, not a fixed value.
            WcSrvName = Environment.MachineName;
            WcSrvUrl = "http://" + TblSYSTEMCREO.GetFqdn() + "/Windchill";
            WcWs = nameof(GTContextType.Standard);
            SyncBeforeProjectStart = GTYesNo.No;
            SyncOnDisconnect = GTYesNo.No;
            // A raw 2, where a new instance holds 0.
            UsePdm = 2;
            TrailDir = @"%TEMP%\Proe";
            UiFileLocation = 1;
            // Combines a placeholder with %username%. Neither is expanded here, so the stored
            // default is the same text for every user.
            UserConfigDir = @"%GARDENOR_ROOT_DIR%\userdata\%username%";
            // Bare file names with no directory part.
            UserConfigPro = "config_user.pro";
            UserConfigUi = "config_user.ui";
            // The one GTYesNo switch that SetToDefault leaves at Inherit, which is also its
            // starting value.
            FilterCreoLang = GTYesNo.Inherit;
            // TimeoutFlexServer goes from null to 0, as StopWssize does.
            TimeoutFlexServer = 0;
            ShowNewVersionNotification = GTYesNo.No;
            WriteFireWallEntries = GTYesNo.No;
            XmlFiles = string.Empty;
            // Drops the reference to the loaded standard environment. The property is not mapped,
            // so this affects no mapped column.
            StandardSystemEnvs = null;
            // Returns the aspect instance itself, so the result can be used in the same expression
            // as the call.
            return this;
        }
    }
}
