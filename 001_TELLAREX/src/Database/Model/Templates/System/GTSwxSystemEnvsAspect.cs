/*
 * Introduces the IGTSwxSystemEnvs interface and its settings properties into whatever class this
 * PostSharp aspect is applied to, so that target becomes a database-mapped settings record without
 * declaring the members itself. Each property is introduced with its data annotation attributes
 * copied across, so mapping attributes such as Key and NotMapped take effect on the target type.
 * The initializers give a fresh instance mostly Inherit flags and empty strings. SetToDefault then
 * overwrites every one of those properties with concrete values and returns the same instance.
 */
using System;

using PostSharp;
using PostSharp.Aspects;
using PostSharp.Extensibility;
using PostSharp.Aspects.Advices;
using PostSharp.Reflection;
using PostSharp.Patterns;
using PostSharp.Patterns.Model;
using PostSharp.Serialization;


using App_SolidWorks.DApp.SolidWorks.Enums;
using Shared.Enums.SUT;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


#nullable disable

namespace Database.Model.Templates.System;

/// <summary>
/// IntroduceInterface makes the target class implement IGTSwxSystemEnvs, backed by this aspect's
/// members. PSerializable lets PostSharp serialize the aspect instance at build time.
/// </summary>
[IntroduceInterface(typeof(IGTSwxSystemEnvs)), PSerializable]
public class GTSwxSystemEnvsAspect : InstanceLevelAspect, IGTSwxSystemEnvs
{
    /// <summary>
    /// With MemberOverrideAction.Ignore, a target that already declares a member of the same name
    /// keeps its own and this property is not introduced. CopyCustomAttributes puts this property's
    /// attributes onto the introduced member, merging with attributes already there.
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public GTYesNo CopySldReg { get; set; } = GTYesNo.Inherit;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public string Data { get; set; } = string.Empty;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public string DefaultLicBorrowDuration { get; set; } = string.Empty;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public GTYesNo DelConfigCurrentUser { get; set; } = GTYesNo.Inherit;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public GTYesNo FilterLang { get; set; } = GTYesNo.Inherit;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;

    /// <summary>
    /// Key reaches the target through CopyCustomAttributes, so data-annotation mapping treats the
    /// introduced Id as the primary key.
    /// </summary>
    [Key]
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public long Id { get; set; }

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public string InstallDir { get; set; } = string.Empty;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public GTSolidWorksLang Lang { get; set; }

    /// <summary>
    /// Nullable, so null is allowed, but both the initializer and SetToDefault use 14.
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public int? MaxLicBorrowDuration { get; set; } = 14;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;

    /// <summary>
    /// NotMapped keeps this reference out of database mapping. It starts null and SetToDefault
    /// clears it again.
    /// </summary>
    [NotMapped]
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public IGTStandardSystemEnvs StandardSystemEnvs { get; set; } = null;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public string StartupFolder { get; set; } = string.Empty;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public long SystemEnvId { get; set; }

    /// <summary>
    /// Starts null here, while SetToDefault sets it to 0, so a fresh instance and a reset instance
    /// differ.
    /// </summary>
    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public int? TimeoutFlexNetServer { get; set; }

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public string UserConfigDir { get; set; } = string.Empty;

    [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeReplaceProperty)]
    public string UserConfigSldreg { get; set; } = string.Empty;

    /// <summary>
    /// Unlike the initializers, this turns every GTYesNo flag from Inherit into an explicit Yes or
    /// No and fills the two user-config strings. It returns the same instance, not a copy, so
    /// callers can chain it after construction.
    /// </summary>
    public IGTSwxSystemEnvs SetToDefault()
    {
        CopySldReg = GTYesNo.Yes;
        Data = string.Empty;
        DefaultLicBorrowDuration = string.Empty;
        DelConfigCurrentUser = GTYesNo.Yes;
        EnableStopBatches = GTYesNo.No;
        FilterLang = GTYesNo.Yes;
        GetUsedBy = GTYesNo.No;
        // Both Id and SystemEnvId are set to -1, not left at the initial 0.
        Id = -1;
        InstallDir = string.Empty;
        Lang = GTSolidWorksLang.System;
        MaxLicBorrowDuration = 14;
        ShowLics = GTYesNo.Yes;
        StandardSystemEnvs = null;
        StartupFolder = string.Empty;
        SyncBeforeProjectStart = GTYesNo.No;
        SystemEnvId = -1;
        TimeoutFlexNetServer = 0;
        // Verbatim string whose %...% tokens are stored unchanged. Nothing in this method expands
        // them.
        UserConfigDir = @"%GARDENOR_ROOT_DIR%\userdata\%username%";
        UserConfigSldreg = @"config_user.sldreg";

        return this;
    }
}
