/*
 * Adds a set of Inventor project settings to each class this aspect is applied to. Because it is
 * an instance-level aspect, every target object gets its own aspect instance, and that instance
 * holds the values in the private fields below. The properties that back `IGTInvProject` are added
 * to the target only where the target lacks them, and they bring their column and key attributes
 * with them. The nested `Serializer` writes each field under a fixed string key and reads it back
 * under the same key. It also creates the aspect through the protected constructor, and after that
 * the fields are filled in.
 */
using PostSharp.Aspects;
using PostSharp.Aspects.Advices;
using PostSharp.Serialization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Database.Model.Templates.System;

/// <summary>
/// `IntroduceInterface` makes each target class implement `IGTInvProject` through this aspect's
/// members. `Serializer` replaces PostSharp's default serialization with the nested class, so every
/// field must be listed there to survive a round trip.
/// </summary>
[IntroduceInterface(typeof(IGTInvProject))]
[Serializer(typeof(GTInvProjectAspect.Serializer))]
public class GTInvProjectAspect : InstanceLevelAspect, IGTInvProject
{
    /// <summary>
    /// Each property below reads and writes exactly one of these fields and does nothing else, so a
    /// field's value is whatever was last assigned or deserialized. Reference fields start as null,
    /// and numeric and enum fields start at their default of zero.
    /// </summary>
    private string comment;
    private string contentCenterDir;
    private string dataDir;
    private string displayName;
    private string externStartCmd;
    private string externStartCmdArgs;
    /// <summary>
    /// Nullable so that "no value" stays distinct from 0. The serializer writes and reads it as
    /// `short?`, so null survives a round trip.
    /// </summary>
    private short? filterLang;
    private string installDir;
    /// <summary>
    /// The yes/no flags share the enum type `GTYesNo`. With no assignment they hold the enum's zero
    /// value, whatever member that is.
    /// </summary>
    private Shared.Enums.SUT.GTYesNo isHidden;
    private Shared.Enums.SUT.GTYesNo isLocked;
    private App_Inventor.DApp.Inventor.Enums.GTInventorLang lang;
    private Shared.Enums.SUT.GTYesNo pdm;
    private string projectDir;
    /// <summary>
    /// The primary key value. It stays 0 on a new instance until it is assigned or deserialized.
    /// </summary>
    private long projectId;
    private string projectImage;
    private string projectName;
    private int sortPos;
    private string startupFolder;
    private short? syncBeforeProjectStart;
    /// <summary>
    /// Kept as a plain nullable int. Nothing in this class tests its bits; callers interpret any
    /// flag values.
    /// </summary>
    private int? useExternStart;
    private Shared.Enums.SUT.GTYesNo useGroups;
    private Shared.Enums.SUT.GTYesNo useReadOnlyMode;
    private App_Inventor.DApp.Inventor.Enums.GTInventorVersion version;

    /// <summary>
    /// Comment
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string Comment
    {
        // `MemberOverrideAction.Ignore` means this property is skipped on a target that already
        // declares one of the same name. In that case the target's own property is used and this
        // field stays unused for that target.
        get => comment;
        set => comment = value;
    }

    /// <summary>
    /// Path to Inventor's contentcenter directory
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string ContentCenterDir
    {
        // `CopyCustomAttributes` with `MergeAddProperty` carries attributes from this property
        // onto the introduced one and merges them with those already there. This is how `Column`
        // and `Key` below reach the target.
        get => contentCenterDir;
        set => contentCenterDir = value;
    }

    /// <summary>
    /// Path to Inventor's data directory
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string DataDir
    {
        // A plain pass-through with no path checks. An empty, null or nonexistent path is stored
        // as given.
        get => dataDir;
        set => dataDir = value;
    }

    /// <summary>
    /// Optional name of the project show in the Visual Explorer instead of
    /// the name 
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string DisplayName
    {
        // Stored independently of `ProjectName`. This class does no fallback to the name when this
        // value is null.
        get => displayName;
        set => displayName = value;
    }

    /// <summary>
    /// Program that can be started instead of Inventor needed to work with project
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string ExternStartCmd
    {
        get => externStartCmd;
        set => externStartCmd = value;
    }

    /// <summary>
    /// Arguments for external start program
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string ExternStartCmdArgs
    {
        // Kept separate from `ExternStartCmd`. Nothing here joins the two or quotes the arguments.
        get => externStartCmdArgs;
        set => externStartCmdArgs = value;
    }

    /// <summary>
    /// 0  - Filter documents by languages
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public short? FilterLang
    {
        // Only the value is stored here; this class does no filtering.
        get => filterLang;
        set => filterLang = value;
    }

    /// <summary>
    /// Path to installation directory of project that contains xxx.ipj file
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string InstallDir
    {
        // Like the other paths, stored verbatim. No trailing separator is added or removed.
        get => installDir;
        set => installDir = value;
    }

    /// <summary>
    /// 0 = visible otherwise hiden
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    [Column("Hidden")]
    public Shared.Enums.SUT.GTYesNo IsHidden
    {
        // The `Column("Hidden")` attribute maps this property to a column named Hidden rather than
        // IsHidden. A database query or migration must use that column name, and removing the
        // attribute would change the mapping.
        get => isHidden;
        set => isHidden = value;
    }

    /// <summary>
    /// 1  - the project is locked in DBMS
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    [Column("Locked")]
    public Shared.Enums.SUT.GTYesNo IsLocked
    {
        // Mapped to the column Locked by the attribute above. Nothing in this class enforces the
        // lock; setting it only changes the stored value.
        get => isLocked;
        set => isLocked = value;
    }

    /// <summary>
    /// 0 = prefer german language where possible.
    /// 1 = english language. 
    /// 2 = user defined (Customer test version)
    /// 
    /// Depend on
    /// 
    /// UseADMS        UYN     0
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public App_Inventor.DApp.Inventor.Enums.GTInventorLang Lang
    {
        // Typed as the `GTInventorLang` enum. Any integer cast to that enum is accepted, including
        // one that matches no named member.
        get => lang;
        set => lang = value;
    }

    /// <summary>
    /// Proover atteribut
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public Shared.Enums.SUT.GTYesNo Pdm
    {
        // Just the yes/no value; no behaviour is attached to it here.
        get => pdm;
        set => pdm = value;
    }

    /// <summary>
    /// Working directory of the project that contains xxx.ipj file
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string ProjectDir
    {
        // Independent of `InstallDir`. The two paths can differ and neither is derived from the
        // other.
        get => projectDir;
        set => projectDir = value;
    }

    /// <summary>
    /// record id
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    [Key, Column("Id")]
    public long ProjectId
    {
        // `Key` marks this as the primary key and `Column("Id")` maps it to the column Id. Two
        // instances with the same value stand for the same record in a keyed store.
        get => projectId;
        set => projectId = value;
    }

    /// <summary>
    /// Project image
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string ProjectImage
    {
        // Stored as a string, so this holds whatever reference or encoding the caller supplies.
        get => projectImage;
        set => projectImage = value;
    }

    /// <summary>
    /// Name of the project corresponds to name of the xxx.ipj file 
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    [Column("Name")]
    public string ProjectName
    {
        // Mapped to the column Name, which differs from the property name.
        get => projectName;
        set => projectName = value;
    }

    /// <summary>
    /// Sortposition O means it is not specified
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public int SortPos
    {
        // Zero is the field's default, so a new, never-assigned instance already reads as "not
        // specified". Negative values are not rejected.
        get => sortPos;
        set => sortPos = value;
    }

    /// <summary>
    /// Startup directory for custom app direct external access to application ...
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public string StartupFolder
    {
        // Stored verbatim, with no validation or normalization of the folder path.
        get => startupFolder;
        set => startupFolder = value;
    }

    /// <summary>
    /// 0 - onLoad
    /// 
    /// Synchronize InventorProject before project is loaded
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public short? SyncBeforeProjectStart
    {
        // Nullable, so null, 0 and other values stay distinguishable. Only storage happens here.
        get => syncBeforeProjectStart;
        set => syncBeforeProjectStart = value;
    }

    /// <summary>
    /// Bool data, 0 == false, 1 == true.
    /// !0x20==0 use preexisting instance of inventor.
    /// 
    /// !0x4000 == 0 set ext user var.
    /// 
    /// shell out to InvProject.cmd otherwise
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public int? UseExternStart
    {
        // The getter returns the raw nullable int. Callers that test bits must handle null first.
        get => useExternStart;
        set => useExternStart = value;
    }

    /// <summary>
    /// If true, external access is provided for every document element via IDispatch interface for enterprise apllications
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public Shared.Enums.SUT.GTYesNo UseGroups
    {
        // A yes/no enum. Nothing in this aspect changes or reads it.
        get => useGroups;
        set => useGroups = value;
    }

    /// <summary>
    /// Do not allow dbms to write into inventor database
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public Shared.Enums.SUT.GTYesNo UseReadOnlyMode
    {
        // Stored only. Whatever read-only behaviour applies is up to the callers that read this
        // flag.
        get => useReadOnlyMode;
        set => useReadOnlyMode = value;
    }

    /// <summary>
    /// 1  - Initial or 2 - FR1
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
    [CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
    public App_Inventor.DApp.Inventor.Enums.GTInventorVersion Version
    {
        // Holds the `GTInventorVersion` enum value. An unnamed value cast to the enum is kept as
        // is.
        get => version;
        set => version = value;
    }

    /// <summary>
    /// `MemberwiseClone` copies every field into a new aspect object. Every field is a string, an
    /// enum or a (nullable) number, so later assignments to the copy do not change the original.
    /// </summary>
    public object Clone()
    {
        return this.MemberwiseClone();
    }

    /// <summary>
    /// The public parameterless constructor leaves every field at its default. It is used when the
    /// aspect is constructed directly rather than deserialized.
    /// </summary>
    public GTInvProjectAspect() { }

    /// <summary>
    /// Deserialization constructor.
    /// </summary>
    /// <param name="context">Serialization context.</param>
    protected GTInvProjectAspect(PortableFormatterConstructorContext context) { }

    #region Serialization
    /// <summary>
    /// PostSharp's portable format calls `CreateInstance` first and then `DeserializeFields` on the
    /// returned object. `SerializeObject` is the write side. The key strings must match exactly
    /// between the write and read methods, or a field comes back missing.
    /// </summary>
    public class Serializer : ReferenceTypeSerializer
    {
        public Serializer() { }

        /// <summary>
        /// No constructor arguments are written; every value goes into the initialization
        /// arguments. That matches `CreateInstance`, which ignores `constructorArguments`.
        /// </summary>
        public override void SerializeObject(object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments)
        {
            // The cast throws `InvalidCastException` if the object is not a `GTInvProjectAspect`.
            // This serializer is bound to that type through the class attribute.
            var target = (GTInvProjectAspect)obj;

            // Each value is written under a key shaped like "<Name>k__BackingField" and scoped by
            // this type's full name. Renaming the class or changing a key string breaks reading
            // data written with the old key.
            initializationArguments.SetValue("<Comment>k__BackingField", target.comment, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<ContentCenterDir>k__BackingField", target.contentCenterDir, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<DataDir>k__BackingField", target.dataDir, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<DisplayName>k__BackingField", target.displayName, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<ExternStartCmd>k__BackingField", target.externStartCmd, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<ExternStartCmdArgs>k__BackingField", target.externStartCmdArgs, typeof(GTInvProjectAspect).FullName);
            // The nullable fields are passed as boxed values. A null `filterLang` is written as
            // null and read back as null by `GetValue<short?>`.
            initializationArguments.SetValue("<FilterLang>k__BackingField", target.filterLang, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<InstallDir>k__BackingField", target.installDir, typeof(GTInvProjectAspect).FullName);
            // The enum fields are written as enum values and read back with the same enum type
            // parameter, so the two sides must keep the same type.
            initializationArguments.SetValue("<IsHidden>k__BackingField", target.isHidden, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<IsLocked>k__BackingField", target.isLocked, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<Lang>k__BackingField", target.lang, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<Pdm>k__BackingField", target.pdm, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<ProjectDir>k__BackingField", target.projectDir, typeof(GTInvProjectAspect).FullName);
            // `projectId` is a long on both sides. Reading it with another numeric type could fail
            // to convert.
            initializationArguments.SetValue("<ProjectId>k__BackingField", target.projectId, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<ProjectImage>k__BackingField", target.projectImage, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<ProjectName>k__BackingField", target.projectName, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<SortPos>k__BackingField", target.sortPos, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<StartupFolder>k__BackingField", target.startupFolder, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<SyncBeforeProjectStart>k__BackingField", target.syncBeforeProjectStart, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<UseExternStart>k__BackingField", target.useExternStart, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<UseGroups>k__BackingField", target.useGroups, typeof(GTInvProjectAspect).FullName);
            initializationArguments.SetValue("<UseReadOnlyMode>k__BackingField", target.useReadOnlyMode, typeof(GTInvProjectAspect).FullName);
            // There are 23 fields written in total. A field added to the class but not listed here
            // is silently lost on serialization.
            initializationArguments.SetValue("<Version>k__BackingField", target.version, typeof(GTInvProjectAspect).FullName);
        }

        /// <summary>
        /// The object passed in is the one `CreateInstance` returned. Each line restores one field,
        /// using the same key and scope string that `SerializeObject` used.
        /// </summary>
        public override void DeserializeFields(object obj, IArgumentsReader initializationArguments)
        {
            var target = (GTInvProjectAspect)obj;

            // The read order does not have to match the write order, because values are looked up
            // by key, not by position.
            target.comment = initializationArguments.GetValue<string>("<Comment>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.contentCenterDir = initializationArguments.GetValue<string>("<ContentCenterDir>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.dataDir = initializationArguments.GetValue<string>("<DataDir>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.displayName = initializationArguments.GetValue<string>("<DisplayName>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.externStartCmd = initializationArguments.GetValue<string>("<ExternStartCmd>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.externStartCmdArgs = initializationArguments.GetValue<string>("<ExternStartCmdArgs>k__BackingField", typeof(GTInvProjectAspect).FullName);
            // The type argument must match how the value was written. Here `short?` pairs with the
            // nullable field written above.
            target.filterLang = initializationArguments.GetValue<short?>("<FilterLang>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.installDir = initializationArguments.GetValue<string>("<InstallDir>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.isHidden = initializationArguments.GetValue<Shared.Enums.SUT.GTYesNo>("<IsHidden>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.isLocked = initializationArguments.GetValue<Shared.Enums.SUT.GTYesNo>("<IsLocked>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.lang = initializationArguments.GetValue<App_Inventor.DApp.Inventor.Enums.GTInventorLang>("<Lang>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.pdm = initializationArguments.GetValue<Shared.Enums.SUT.GTYesNo>("<Pdm>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.projectDir = initializationArguments.GetValue<string>("<ProjectDir>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.projectId = initializationArguments.GetValue<long>("<ProjectId>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.projectImage = initializationArguments.GetValue<string>("<ProjectImage>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.projectName = initializationArguments.GetValue<string>("<ProjectName>k__BackingField", typeof(GTInvProjectAspect).FullName);
            // `sortPos` is a non-nullable int, so it is read with `GetValue<int>`.
            target.sortPos = initializationArguments.GetValue<int>("<SortPos>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.startupFolder = initializationArguments.GetValue<string>("<StartupFolder>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.syncBeforeProjectStart = initializationArguments.GetValue<short?>("<SyncBeforeProjectStart>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.useExternStart = initializationArguments.GetValue<int?>("<UseExternStart>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.useGroups = initializationArguments.GetValue<Shared.Enums.SUT.GTYesNo>("<UseGroups>k__BackingField", typeof(GTInvProjectAspect).FullName);
            target.useReadOnlyMode = initializationArguments.GetValue<Shared.Enums.SUT.GTYesNo>("<UseReadOnlyMode>k__BackingField", typeof(GTInvProjectAspect).FullName);
            // This is the last field restored. After this line the aspect holds the same values it
            // had when written.
            target.version = initializationArguments.GetValue<App_Inventor.DApp.Inventor.Enums.GTInventorVersion>("<Version>k__BackingField", typeof(GTInvProjectAspect).FullName);
        }

        /// <summary>
        /// The `type` argument and the constructor arguments are unused, and a new aspect is always
        /// returned.
        /// </summary>
        public override object CreateInstance(Type type, IArgumentsReader constructorArguments)
        {
            // Passing null selects the protected deserialization constructor, which does not use
            // its context. Every field keeps its default until `DeserializeFields` runs.
            return new GTInvProjectAspect(null);
        }
    }
    #endregion
}
