/*
 * Adds a shared set of system-environment settings to other classes through a PostSharp aspect.
 * When the build is woven, each target class gains the IGTAcadSystemEnvs interface and each
 * property below, backed by a field on the aspect instance attached to that object. Attributes on
 * these properties, such as Key and NotMapped, are copied onto the added properties so
 * data-annotation mapping sees them on the target class. SetToDefault then overwrites every
 * property with a fixed baseline.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PostSharp.Aspects;
using PostSharp.Aspects.Advices;
using PostSharp.Reflection;
using PostSharp.Serialization;
using Shared.Enums.SUT;

namespace Database.Model.Templates.System;

/// <summary>
/// PSerializable lets PostSharp store the aspect at build time. Because this is an
/// InstanceLevelAspect, each target object gets its own aspect instance, so the fields below are
/// per-object state and are not shared between objects.
/// </summary>
[PSerializable]
[IntroduceInterface(typeof(IGTAcadSystemEnvs))]
public class GTAcadSystemEnvsAspect : InstanceLevelAspect, IGTAcadSystemEnvs
{
    /// <summary>
    /// These starting values are not the defaults SetToDefault applies. Before that call, strings
    /// are empty, both borrow durations are null, every GTYesNo is Inherit and both ids are 0.
    /// </summary>
    private string? _data = string.Empty;
    private int? _defaultLicBorrowDuration;
    private GTYesNo _enableStopBatches = GTYesNo.Inherit;
    private GTYesNo _filterLang = GTYesNo.Inherit;
    private long _id;
    private string? _installDir = string.Empty;
    private int? _maxLicBorrowDuration;
    private IGTStandardSystemEnvs? _standardSystemEnvs;
    private string? _startupFolder = string.Empty;
    private GTYesNo _syncBeforeProjectStart = GTYesNo.Inherit;
    private long _systemEnvId;
    private string? _userConfigDir = string.Empty;

    /// <summary>
    /// Every property uses this same pair of attributes. With Ignore, a target that already
    /// declares a member of the same name keeps its own, and this one is not added.
    /// MergeAddProperty copies this property's attributes onto the added member.
    /// </summary>
    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public string? Data { get => _data; set => _data = value; }

    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public int? DefaultLicBorrowDuration
    {
        get => _defaultLicBorrowDuration;
        set => _defaultLicBorrowDuration = value;
    }

    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public GTYesNo EnableStopBatches { get => _enableStopBatches; set => _enableStopBatches = value; }

    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public GTYesNo FilterLang { get => _filterLang; set => _filterLang = value; }

    /// <summary>
    /// Key is copied onto the added Id, so mapping treats Id as the primary key of each target
    /// entity.
    /// </summary>
    [Key]
    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public long Id { get => _id; set => _id = value; }

    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public string? InstallDir { get => _installDir; set => _installDir = value; }

    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public int? MaxLicBorrowDuration { get => _maxLicBorrowDuration; set => _maxLicBorrowDuration = value; }

    /// <summary>
    /// NotMapped keeps this interface reference out of mapped columns. It exists only in memory,
    /// and SetToDefault clears it to null.
    /// </summary>
    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    [NotMapped]
    public IGTStandardSystemEnvs? StandardSystemEnvs { get => _standardSystemEnvs; set => _standardSystemEnvs = value; }

    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public string? StartupFolder { get => _startupFolder; set => _startupFolder = value; }

    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public GTYesNo SyncBeforeProjectStart
    {
        get => _syncBeforeProjectStart;
        set => _syncBeforeProjectStart = value;
    }

    /// <summary>
    /// SystemEnvId is kept apart from Id; both are set to -1 by SetToDefault.
    /// </summary>
    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public long SystemEnvId { get => _systemEnvId; set => _systemEnvId = value; }

    [IntroduceMember(
        Visibility = Visibility.Public,
        OverrideAction = MemberOverrideAction.Ignore,
        IsVirtual = false
    )]
    [CopyCustomAttributes(
        typeof(Attribute),
        OverrideAction = CustomAttributeOverrideAction.MergeAddProperty
    )]
    public string? UserConfigDir { get => _userConfigDir; set => _userConfigDir = value; }

    /// <summary>
    /// Writes through the public properties rather than the fields, giving the same result as
    /// assigning each member in turn.
    /// </summary>
    public IGTAcadSystemEnvs SetToDefault()
    {
        Data = string.Empty;
        // The default borrow duration is 4 and the maximum is 14, so a fresh default still
        // satisfies default ≤ maximum.
        DefaultLicBorrowDuration = 4;
        // The three yes/no settings get explicit Yes or No here, not Inherit as the field
        // initializers give.
        EnableStopBatches = GTYesNo.No;
        FilterLang = GTYesNo.Yes;
        // Both ids become -1 rather than 0, unlike the field initializers.
        Id = -1;
        InstallDir = string.Empty;
        MaxLicBorrowDuration = 14;
        StandardSystemEnvs = default;
        StartupFolder = string.Empty;
        SyncBeforeProjectStart = GTYesNo.No;
        SystemEnvId = -1;
        UserConfigDir = string.Empty;

        // Returns this aspect instance typed as IGTAcadSystemEnvs, so the result can be used right
        // where the call is made.
        return this;
    }
}
