/*
 * Defines a PostSharp instance-level aspect that adds a set of system environment settings to the
 * class it is applied to, as public properties plus the IGTStandardSystemEnvs interface. A fresh
 * aspect holds neutral values: Inherit enum members, empty strings, null numbers and byte array,
 * and an Id of 0. SetToDefault overwrites nearly all of them with concrete defaults and returns
 * the same object. The nested Serializer carries every property through PostSharp's portable
 * formatter. CreateInstance builds a blank aspect, DeserializeFields fills it from named entries,
 * and SerializeObject writes those same entries, so all three must agree on each property's key,
 * scope and type.
 */
namespace Database.Model.Templates.System
{
    using global::System;
    using Api.Enums.SUT;
    using PostSharp.Aspects;
    using PostSharp.Aspects.Advices;
    using PostSharp.Reflection;
    using PostSharp.Serialization;
    using Shared.Enums.SUT;

    /// <summary>
    /// IntroduceInterface makes the target class implement IGTStandardSystemEnvs, and each property
    /// below carries IntroduceMember, so the target gains these as public members. With
    /// OverrideAction Ignore, a member the target already declares is left alone rather than
    /// causing an error. CopyCustomAttributes carries attributes from the aspect's property onto
    /// the introduced one, which is how the Key annotation on Id reaches the target. As an
    /// InstanceLevelAspect, each target object gets its own aspect instance, so these values are
    /// per object rather than shared. The SerializerAttribute routes persistence of the aspect
    /// through the nested Serializer instead of default field handling.
    /// </summary>
    [IntroduceInterface(typeof(IGTStandardSystemEnvs))]
    [SerializerAttribute(typeof(GTStandardSystemEnvAspect.Serializer))]
    public class GTStandardSystemEnvAspect : InstanceLevelAspect, IGTStandardSystemEnvs
    {
        #region Implementation of IGTHasDefaults<IGTStandardSystemEnvs>

        /// <summary>
        /// This method sets default values of all properties of this Aspect for adding to the Database.
        /// </summary>
        /// <returns>
        /// This same Aspect object after applying default values.
        /// </returns>
        public IGTStandardSystemEnvs SetToDefault()
        {
            // SetToDefault replaces the neutral starting values with concrete ones. Most GTYesNo
            // properties move from Inherit to No; Autostart and DisplayWarnings are the GTYesNo
            // properties set to Yes. Each assignment is unconditional, so calling this on an
            // object already in use discards whatever the caller had set. For example, an
            // AlwaysShowPaa changed to Yes earlier goes back to No.
            this.AlwaysShowPaa = GTYesNo.No;
            // The verbatim string is stored exactly as written, including its space. The
            // initializer's empty string does not survive a reset.
            this.AuthProvider = @"Windows User";
            // AuthProviderConfig, the byte array, is the one property this method does not assign.
            // It keeps its current content, which is null on a freshly built aspect and whatever
            // was set or deserialized otherwise.
            this.AuthProviderSignature = String.Empty;
            // This is one of the few switches defaulting to Yes rather than No. Changing it alters
            // the default for every record created through SetToDefault.
            this.Autostart = GTYesNo.Yes;
            this.CreateDesktopLink = GTYesNo.No;
            // Data is reset to an empty string, not to null. Code reading it after a reset can
            // call string members without a null check.
            this.Data = String.Empty;
            // The default borrow duration is 10, below the MaxLicBorrowDuration default of 14 set
            // further down. Nothing in this class enforces that ordering; it only holds for these
            // two literals. Changing either number should keep the default at or below the maximum
            // if other code relies on that relation.
            this.DefaultLicBorrowDuration = 10;
            // The value matches the property's starting null, but the explicit assignment still
            // matters. Calling SetToDefault on an aspect whose DeleteFromClient was set clears it
            // back to null.
            this.DeleteFromClient = null;
            this.DesktopLinkArguments = String.Empty;
            this.DesktopLinkDisplayName = String.Empty;
            this.DesktopLinkExecutionPath = String.Empty;
            // DisableSatServer is a nullable Int32 rather than a GTYesNo, so its default is the
            // number 1 and not an enum member. Code that compares it must treat it as an integer.
            this.DisableSatServer = 1;
            this.DisableSupport = GTYesNo.No;
            // DisplayInvalidProjects uses its own GTDisplayProjects enum. Its default is that
            // enum's Yes member, not GTYesNo.Yes, even though the names match.
            this.DisplayInvalidProjects = GTDisplayProjects.Yes;
            this.DisplayLangSel = GTYesNo.No;
            this.DisplayWarnings = GTYesNo.Yes;
            this.GetUsedBy = GTYesNo.No;
            this.HelpUrl = String.Empty;
            // ItemsPerPage becomes 4 instead of staying null. A caller reading it after a reset
            // gets a value and never hits the null branch of the nullable.
            this.ItemsPerPage = 4;
            // Like DeleteFromClient, this nullable stays null after a reset. The explicit
            // assignment wipes any value set before the call.
            this.LicenseAutoCheckin = null;
            this.LogNoProjectPermissions = GTYesNo.No;
            // MaxLicBorrowDuration becomes 14. Together with the default duration of 10 above, a
            // freshly defaulted record allows a gap of 4 between the two values.
            this.MaxLicBorrowDuration = 14;
            this.PersistentStoolsLws = GTYesNo.No;
            this.PersistentUserLws = GTYesNo.No;
            this.SendErrorResult = GTYesNo.No;
            this.SendResult = GTYesNo.No;
            this.ShowAutoProjects = GTYesNo.No;
            this.ShowLics = GTYesNo.No;
            this.ShowNewVersionNotification = GTYesNo.No;
            // The StoolsLw strings are reset to empty strings, and the mapping flag goes to No.
            this.StoolsLw = String.Empty;
            this.StoolsLwMapping = GTYesNo.No;
            this.StoolsLwPath = String.Empty;
            this.StoolsServer = String.Empty;
            // SyncActive is the only GTYesNo property this method sets to Inherit. After a reset
            // it still reads the same as on a fresh aspect, while its neighbours take concrete
            // values.
            this.SyncActive = GTYesNo.Inherit;
            // SyncCronType leaves BelneVanCronType.Inherit for the Cron member. Unlike SyncActive,
            // it does not stay inheriting after a reset.
            this.SyncCronType = BelneVanCronType.Cron;
            this.SyncDestination = String.Empty;
            // SyncInterval becomes 120, replacing the null a fresh aspect has. A round trip
            // through the Serializer keeps the 120, because the value is written and read as a
            // nullable Int32.
            this.SyncInterval = 120;
            // TimeoutFlexserver defaults to 30. It is the last numeric setting assigned before the
            // string paths.
            this.TimeoutFlexserver = 30;
            // The %GARDENOR_ROOT_DIR% and %username% placeholders are stored unexpanded, as a verbatim
            // string. Nothing in this class resolves them, so the backslashes and percent signs
            // reach the database exactly as written.
            this.UserApplConfig = @"%GARDENOR_ROOT_DIR%\userdata\%username%";
            // The remaining user configuration strings, and UserServer below, are reset to empty
            // strings. Only UserApplConfig among the user paths gets a non-empty default.
            this.UserConfigDir = String.Empty;
            this.UserConfigPro = String.Empty;
            this.UserLw = String.Empty;
            this.UserLwMapping = GTYesNo.No;
            this.UserServer = String.Empty;
            // Id is set to -1, not left at 0, the value an unset Int64 starts with. Since Id
            // carries the Key annotation copied onto the target, anything that looks records up by
            // key sees -1 on a freshly defaulted object. It is assigned last, but no other
            // assignment here reads it, so moving it would not change the result.
            this.Id = -1;
            // The method returns the same instance it changed, not a copy. This allows chaining
            // such as building an aspect and calling SetToDefault in one expression.
            return this;
        }

        #endregion

        #region Implementation of IGTStandardSystemEnvs

        /// <inheritdoc cref="IGTStandardSystemEnvs.AlwaysShowPaa" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo AlwaysShowPaa { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.AuthProvider" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String AuthProvider { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.AuthProviderConfig" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public Byte[] AuthProviderConfig { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.AuthProviderSignature" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String AuthProviderSignature { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.Autostart" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo Autostart { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.CreateDesktopLink" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo CreateDesktopLink { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.Data" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String Data { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.DefaultLicBorrowDuration" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public Int32? DefaultLicBorrowDuration { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.DeleteFromClient" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public Int32? DeleteFromClient { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.DesktopLinkArguments" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String DesktopLinkArguments { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.DesktopLinkDisplayName" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String DesktopLinkDisplayName { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.DesktopLinkExecutionPath" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String DesktopLinkExecutionPath { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.DisableSatServer" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public Int32? DisableSatServer { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.DisableSupport" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo DisableSupport { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.DisplayInvalidProjects" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTDisplayProjects DisplayInvalidProjects { get; set; } = GTDisplayProjects.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.DisplayLangSel" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo DisplayLangSel { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.DisplayWarnings" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo DisplayWarnings { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.GetUsedBy" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.HelpUrl" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String HelpUrl { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.Id" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        [global::System.ComponentModel.DataAnnotations.Key]
        public Int64 Id { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.ItemsPerPage" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public Int32? ItemsPerPage { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.LicenseAutoCheckin" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public Int32? LicenseAutoCheckin { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.LogNoProjectPermissions" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo LogNoProjectPermissions { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.MaxLicBorrowDuration" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public Int32? MaxLicBorrowDuration { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.PersistentStoolsLws" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo PersistentStoolsLws { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.PersistentUserLws" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo PersistentUserLws { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.SendErrorResult" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo SendErrorResult { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.SendResult" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo SendResult { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.ShowAutoProjects" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo ShowAutoProjects { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.ShowLics" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.ShowNewVersionNotification" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo ShowNewVersionNotification { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.StoolsLw" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String StoolsLw { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.StoolsLwMapping" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo StoolsLwMapping { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.StoolsLwPath" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String StoolsLwPath { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.StoolsServer" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String StoolsServer { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.SyncActive" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo SyncActive { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.SyncCronType" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public BelneVanCronType SyncCronType { get; set; } = BelneVanCronType.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.SyncDestination" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String SyncDestination { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.SyncInterval" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public Int32? SyncInterval { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.TimeoutFlexserver" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public Int32? TimeoutFlexserver { get; set; }

        /// <inheritdoc cref="IGTStandardSystemEnvs.UserApplConfig" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String UserApplConfig { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.UserConfigDir" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String UserConfigDir { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.UserConfigPro" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String UserConfigPro { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.UserLw" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String UserLw { get; set; } = String.Empty;

        /// <inheritdoc cref="IGTStandardSystemEnvs.UserLwMapping" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public GTYesNo UserLwMapping { get; set; } = GTYesNo.Inherit;

        /// <inheritdoc cref="IGTStandardSystemEnvs.UserServer" />
        [IntroduceMember(
            Visibility = Visibility.Public,
            OverrideAction = MemberOverrideAction.Ignore),
         CopyCustomAttributes(
             OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
        public String UserServer { get; set; } = String.Empty;

        #endregion

        #region Serialization

        /// <summary>
        /// The public parameterless constructor does no work of its own. Property initializers
        /// still run, so a new aspect starts with the neutral values, and SetToDefault must be
        /// called to get the concrete defaults.
        /// </summary>
        public GTStandardSystemEnvAspect()
        {
        }

        /// <summary>
        /// This constructor is used only by the Serializer's CreateInstance. Its body ignores the
        /// context, but C# still runs the property initializers first. A deserialized aspect
        /// therefore starts from the same neutral values before DeserializeFields overwrites them.
        /// </summary>
        protected GTStandardSystemEnvAspect(PortableFormatterConstructorContext context)
        {
        }

        /// <summary>
        /// The Serializer persists the aspect entirely through named initialization arguments;
        /// SerializeObject writes nothing to the constructor arguments. When reading back,
        /// CreateInstance runs first and then DeserializeFields. Adding a property means adding a
        /// SetValue in SerializeObject and a matching GetValue in DeserializeFields with the same
        /// key, scope and type. Without them, a deserialized aspect silently keeps the property's
        /// initializer value.
        /// </summary>
        public class Serializer : ReferenceTypeSerializer
        {
            #region Overrides of ReferenceTypeSerializer

            /// <inheritdoc />
            public Serializer()
            {
            }

            /// <inheritdoc />
            public override void SerializeObject(
                object obj,
                IArgumentsWriter constructorArguments,
                IArgumentsWriter initializationArguments)
            {
                // The cast assumes obj is this aspect type. Any other object makes the cast throw
                // InvalidCastException before anything is written.
                GTStandardSystemEnvAspect aspect = (GTStandardSystemEnvAspect)obj;
                // Each entry is written under a key shaped like the property's backing-field name,
                // scoped by the aspect's full type name. Two properties therefore collide only if
                // both the key and the scope are equal. The enum value is boxed as written, so
                // whatever member the property holds, including Inherit, is stored.
                initializationArguments.SetValue(
                    "<AlwaysShowPaa>k__BackingField",
                    aspect.AlwaysShowPaa,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // Strings are written as they are. An empty string and null stay distinguishable
                // after a round trip.
                initializationArguments.SetValue(
                    "<AuthProvider>k__BackingField",
                    aspect.AuthProvider,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // AuthProviderConfig is written even when it is null, which it is unless something
                // set it. SetToDefault never assigns it, so a defaulted aspect typically writes
                // null here.
                initializationArguments.SetValue(
                    "<AuthProviderConfig>k__BackingField",
                    aspect.AuthProviderConfig,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<AuthProviderSignature>k__BackingField",
                    aspect.AuthProviderSignature,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<Autostart>k__BackingField",
                    aspect.Autostart,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<CreateDesktopLink>k__BackingField",
                    aspect.CreateDesktopLink,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<Data>k__BackingField",
                    aspect.Data,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // A nullable Int32 boxes to null when it has no value. The entry exists either
                // way, and reading it back with GetValue of Int32? restores null or the number.
                initializationArguments.SetValue(
                    "<DefaultLicBorrowDuration>k__BackingField",
                    aspect.DefaultLicBorrowDuration,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // DeleteFromClient is usually null, both fresh and after SetToDefault, so this
                // entry normally carries null.
                initializationArguments.SetValue(
                    "<DeleteFromClient>k__BackingField",
                    aspect.DeleteFromClient,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<DesktopLinkArguments>k__BackingField",
                    aspect.DesktopLinkArguments,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<DesktopLinkDisplayName>k__BackingField",
                    aspect.DesktopLinkDisplayName,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<DesktopLinkExecutionPath>k__BackingField",
                    aspect.DesktopLinkExecutionPath,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // DisableSatServer is written as a nullable integer like the other counts. After
                // SetToDefault it holds 1.
                initializationArguments.SetValue(
                    "<DisableSatServer>k__BackingField",
                    aspect.DisableSatServer,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<DisableSupport>k__BackingField",
                    aspect.DisableSupport,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // DisplayInvalidProjects is written as a GTDisplayProjects value. Its reader must
                // use that enum, not GTYesNo.
                initializationArguments.SetValue(
                    "<DisplayInvalidProjects>k__BackingField",
                    aspect.DisplayInvalidProjects,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<DisplayLangSel>k__BackingField",
                    aspect.DisplayLangSel,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<DisplayWarnings>k__BackingField",
                    aspect.DisplayWarnings,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<GetUsedBy>k__BackingField",
                    aspect.GetUsedBy,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<HelpUrl>k__BackingField",
                    aspect.HelpUrl,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // Id is written with the other settings, so a rebuilt aspect keeps its key. For
                // example, the -1 from SetToDefault comes back as -1, not as the 0 a fresh Int64
                // would have.
                initializationArguments.SetValue(
                    "<Id>k__BackingField",
                    aspect.Id,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<ItemsPerPage>k__BackingField",
                    aspect.ItemsPerPage,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<LicenseAutoCheckin>k__BackingField",
                    aspect.LicenseAutoCheckin,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<LogNoProjectPermissions>k__BackingField",
                    aspect.LogNoProjectPermissions,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // MaxLicBorrowDuration is written independently of DefaultLicBorrowDuration.
                // Nothing here checks the relation between the two when saving or loading.
                initializationArguments.SetValue(
                    "<MaxLicBorrowDuration>k__BackingField",
                    aspect.MaxLicBorrowDuration,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<PersistentStoolsLws>k__BackingField",
                    aspect.PersistentStoolsLws,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<PersistentUserLws>k__BackingField",
                    aspect.PersistentUserLws,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<SendErrorResult>k__BackingField",
                    aspect.SendErrorResult,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<SendResult>k__BackingField",
                    aspect.SendResult,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<ShowAutoProjects>k__BackingField",
                    aspect.ShowAutoProjects,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<ShowLics>k__BackingField",
                    aspect.ShowLics,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<ShowNewVersionNotification>k__BackingField",
                    aspect.ShowNewVersionNotification,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<StoolsLw>k__BackingField",
                    aspect.StoolsLw,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<StoolsLwMapping>k__BackingField",
                    aspect.StoolsLwMapping,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<StoolsLwPath>k__BackingField",
                    aspect.StoolsLwPath,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<StoolsServer>k__BackingField",
                    aspect.StoolsServer,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // SyncActive is written like any other GTYesNo. An Inherit value survives the
                // round trip unchanged.
                initializationArguments.SetValue(
                    "<SyncActive>k__BackingField",
                    aspect.SyncActive,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // SyncCronType is a BelneVanCronType, and line 778 reads it back with that same
                // type.
                initializationArguments.SetValue(
                    "<SyncCronType>k__BackingField",
                    aspect.SyncCronType,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // The sync destination string is written next, then the two nullable numbers that
                // follow it.
                initializationArguments.SetValue(
                    "<SyncDestination>k__BackingField",
                    aspect.SyncDestination,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // After SetToDefault this writes 120. On an aspect where SetToDefault was never
                // called it writes null.
                initializationArguments.SetValue(
                    "<SyncInterval>k__BackingField",
                    aspect.SyncInterval,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<TimeoutFlexserver>k__BackingField",
                    aspect.TimeoutFlexserver,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // UserApplConfig is written with its placeholders still in the text. The default
                // value round-trips character for character.
                initializationArguments.SetValue(
                    "<UserApplConfig>k__BackingField",
                    aspect.UserApplConfig,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<UserConfigDir>k__BackingField",
                    aspect.UserConfigDir,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<UserConfigPro>k__BackingField",
                    aspect.UserConfigPro,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<UserLw>k__BackingField",
                    aspect.UserLw,
                    typeof(GTStandardSystemEnvAspect).FullName);
                initializationArguments.SetValue(
                    "<UserLwMapping>k__BackingField",
                    aspect.UserLwMapping,
                    typeof(GTStandardSystemEnvAspect).FullName);
                // This is the last write. The set of keys written in this method is exactly the
                // set DeserializeFields must read, and any key it reads that was never written has
                // no matching entry.
                initializationArguments.SetValue(
                    "<UserServer>k__BackingField",
                    aspect.UserServer,
                    typeof(GTStandardSystemEnvAspect).FullName);
            }

            /// <inheritdoc />
            public override void DeserializeFields(
                object obj,
                IArgumentsReader initializationArguments)
            {
                // obj is the instance CreateInstance returned, still holding initializer values.
                // Every assignment below replaces one of them.
                GTStandardSystemEnvAspect aspect = (GTStandardSystemEnvAspect)obj;
                // Each read's generic type must match the declared type of the property written
                // under that key. GTYesNo, String, Int32?, Int64, Byte[], GTDisplayProjects and
                // BelneVanCronType all appear below.
                aspect.AlwaysShowPaa = initializationArguments.GetValue<GTYesNo>(
                    "<AlwaysShowPaa>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // String entries come back as written, so an empty string stays empty and a null
                // stays null. A key misspelled on either side would not match, because reading
                // uses the key exactly as given.
                aspect.AuthProvider = initializationArguments.GetValue<String>(
                    "<AuthProvider>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // The byte array is read back as Byte[]. A null written by SerializeObject returns
                // as null.
                aspect.AuthProviderConfig = initializationArguments.GetValue<Byte[]>(
                    "<AuthProviderConfig>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.AuthProviderSignature = initializationArguments.GetValue<String>(
                    "<AuthProviderSignature>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.Autostart = initializationArguments.GetValue<GTYesNo>(
                    "<Autostart>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.CreateDesktopLink = initializationArguments.GetValue<GTYesNo>(
                    "<CreateDesktopLink>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.Data = initializationArguments.GetValue<String>(
                    "<Data>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // Reading with the nullable type lets a stored null come back as null rather than
                // failing to unbox into a plain Int32.
                aspect.DefaultLicBorrowDuration = initializationArguments.GetValue<Int32?>(
                    "<DefaultLicBorrowDuration>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.DeleteFromClient = initializationArguments.GetValue<Int32?>(
                    "<DeleteFromClient>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.DesktopLinkArguments = initializationArguments.GetValue<String>(
                    "<DesktopLinkArguments>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.DesktopLinkDisplayName = initializationArguments.GetValue<String>(
                    "<DesktopLinkDisplayName>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.DesktopLinkExecutionPath = initializationArguments.GetValue<String>(
                    "<DesktopLinkExecutionPath>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // DisableSatServer is read as Int32?, matching the type it was written with.
                aspect.DisableSatServer = initializationArguments.GetValue<Int32?>(
                    "<DisableSatServer>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.DisableSupport = initializationArguments.GetValue<GTYesNo>(
                    "<DisableSupport>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // GTDisplayProjects must be named here. Reading this entry with GTYesNo would not
                // restore DisplayInvalidProjects.
                aspect.DisplayInvalidProjects = initializationArguments.GetValue<GTDisplayProjects>(
                    "<DisplayInvalidProjects>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.DisplayLangSel = initializationArguments.GetValue<GTYesNo>(
                    "<DisplayLangSel>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.DisplayWarnings = initializationArguments.GetValue<GTYesNo>(
                    "<DisplayWarnings>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.GetUsedBy = initializationArguments.GetValue<GTYesNo>(
                    "<GetUsedBy>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.HelpUrl = initializationArguments.GetValue<String>(
                    "<HelpUrl>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // Id is read as Int64, matching its declared type. The stored key such as -1 is
                // restored before the object is used.
                aspect.Id = initializationArguments.GetValue<Int64>(
                    "<Id>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.ItemsPerPage = initializationArguments.GetValue<Int32?>(
                    "<ItemsPerPage>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.LicenseAutoCheckin = initializationArguments.GetValue<Int32?>(
                    "<LicenseAutoCheckin>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.LogNoProjectPermissions = initializationArguments.GetValue<GTYesNo>(
                    "<LogNoProjectPermissions>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // MaxLicBorrowDuration is restored on its own. Nothing here compares it with the
                // default duration read above.
                aspect.MaxLicBorrowDuration = initializationArguments.GetValue<Int32?>(
                    "<MaxLicBorrowDuration>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.PersistentStoolsLws = initializationArguments.GetValue<GTYesNo>(
                    "<PersistentStoolsLws>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.PersistentUserLws = initializationArguments.GetValue<GTYesNo>(
                    "<PersistentUserLws>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.SendErrorResult = initializationArguments.GetValue<GTYesNo>(
                    "<SendErrorResult>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.SendResult = initializationArguments.GetValue<GTYesNo>(
                    "<SendResult>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.ShowAutoProjects = initializationArguments.GetValue<GTYesNo>(
                    "<ShowAutoProjects>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.ShowLics = initializationArguments.GetValue<GTYesNo>(
                    "<ShowLics>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.ShowNewVersionNotification = initializationArguments.GetValue<GTYesNo>(
                    "<ShowNewVersionNotification>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.StoolsLw = initializationArguments.GetValue<String>(
                    "<StoolsLw>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.StoolsLwMapping = initializationArguments.GetValue<GTYesNo>(
                    "<StoolsLwMapping>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.StoolsLwPath = initializationArguments.GetValue<String>(
                    "<StoolsLwPath>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.StoolsServer = initializationArguments.GetValue<String>(
                    "<StoolsServer>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // SyncActive is restored as a GTYesNo, including an Inherit value.
                aspect.SyncActive = initializationArguments.GetValue<GTYesNo>(
                    "<SyncActive>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // SyncCronType is the one entry read with BelneVanCronType. A defaulted aspect
                // restores Cron here, a fresh one Inherit.
                aspect.SyncCronType = initializationArguments.GetValue<BelneVanCronType>(
                    "<SyncCronType>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.SyncDestination = initializationArguments.GetValue<String>(
                    "<SyncDestination>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // SyncInterval returns to 120 or null, whichever was written. The null a fresh
                // aspect had is overwritten either way.
                aspect.SyncInterval = initializationArguments.GetValue<Int32?>(
                    "<SyncInterval>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.TimeoutFlexserver = initializationArguments.GetValue<Int32?>(
                    "<TimeoutFlexserver>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // The placeholder path is restored exactly as written.
                aspect.UserApplConfig = initializationArguments.GetValue<String>(
                    "<UserApplConfig>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.UserConfigDir = initializationArguments.GetValue<String>(
                    "<UserConfigDir>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.UserConfigPro = initializationArguments.GetValue<String>(
                    "<UserConfigPro>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.UserLw = initializationArguments.GetValue<String>(
                    "<UserLw>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                aspect.UserLwMapping = initializationArguments.GetValue<GTYesNo>(
                    "<UserLwMapping>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
                // This is the last read. Every property is now replaced, so no initializer value
                // from the serialization constructor remains.
                aspect.UserServer = initializationArguments.GetValue<String>(
                    "<UserServer>k__BackingField",
                    typeof(GTStandardSystemEnvAspect).FullName);
            }

            /// <inheritdoc />
            public override object CreateInstance(Type type, IArgumentsReader constructorArguments)
            {
                // The Type argument and the constructor arguments are ignored, so this always
                // builds this concrete class. Casting null to PortableFormatterConstructorContext
                // selects the protected serialization constructor rather than the public
                // parameterless one. The context value is never read.
                GTStandardSystemEnvAspect aspect =
                    new GTStandardSystemEnvAspect((PortableFormatterConstructorContext)null);
                // The returned aspect still holds initializer values. It becomes a faithful copy
                // only after DeserializeFields has run on it.
                return aspect;
            }

            #endregion
        }

        #endregion
    }
}
