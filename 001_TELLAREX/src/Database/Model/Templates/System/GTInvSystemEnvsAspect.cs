/*
 * Declares a PostSharp instance-level aspect that, when applied to a class, makes that class
 * implement IGTInvSystemEnvs and gives it one settings property per field of an environment
 * record. Each property is added to the target only when the target has no member of that name,
 * and its attributes, including the data-annotation Key and NotMapped markers, are copied along so
 * that database mapping of the target sees them. Property initializers give a new instance Inherit
 * for every GTYesNo flag and empty strings for every text field. SetToDefault then overwrites
 * every property with concrete values and returns the instance.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using PostSharp.Aspects;
using PostSharp.Aspects.Advices;
using PostSharp.Serialization;

using App_Inventor.DApp.Inventor.Enums;

using Shared.Extensions;
using Shared.Enums.SUT;

namespace Database.Model.Templates.System;

/// <summary>
/// PSerializable lets PostSharp serialize the aspect at build time, and IntroduceInterface makes
/// each target class implement IGTInvSystemEnvs through this aspect's members.
/// </summary>
[PSerializable]
[IntroduceInterface(typeof(IGTInvSystemEnvs))]
public class GTInvSystemEnvsAspect : InstanceLevelAspect, IGTInvSystemEnvs
{
  #region Concrete members

  #region Properties

  /// <summary>
  /// The same attribute block repeats on every property: Ignore leaves an existing target member of
  /// the same name in place instead of failing, and MergeAddProperty copies all attributes of any
  /// type onto the introduced property.
  /// </summary>
  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTInvAddInLocation AddInLocation { get; set; }

  /// <summary>
  /// Inherit is the starting value of all fifteen GTYesNo flags, so an instance that never passes
  /// through SetToDefault holds Inherit rather than Yes or No.
  /// </summary>
  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo CanSelectMode { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTInvConfigFileLocation ConfigLocation { get; set; }

  /// <summary>
  /// Text settings start as empty strings, not null, so readers can treat them as strings without
  /// null checks until something assigns null.
  /// </summary>
  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public string ConfigPath { get; set; } = string.Empty;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public string ContentCenterDir { get; set; } = string.Empty;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo CopyAddIns { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo CopyApplConfig { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo CopyContentCenterLibs { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo CopyCustomFile { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo CopyPrjFile { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public string Data { get; set; } = string.Empty;

  /// <summary>
  /// Left unset, this stays null; SetToDefault gives it 4, below the 14 it assigns to
  /// MaxLicBorrowDuration.
  /// </summary>
  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public int? DefaultLicBorrowDuration { get; set; }

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo DelAddInsDependent { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo DelAddInsIndependent { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo DelApplConfig { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo DelContentCenterLibs { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo DelCustomFile { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo DelPrjFile { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo FilterLang { get; set; } = GTYesNo.Inherit;

  /// <summary>
  /// Key marks Id as the primary key. CopyCustomAttributes passes that marker on to the target's
  /// introduced Id, so the target is mapped with this key.
  /// </summary>
  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  [Key]
  public long Id { get; set; }

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public string InstallDir { get; set; } = string.Empty;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTInventorLang Lang { get; set; }

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public int? MaxLicBorrowDuration { get; set; }

  /// <summary>
  /// NotMapped keeps this reference out of the database mapping, so its value is not persisted with
  /// the record. The nullable type with default! starts it as null without a compiler warning.
  /// </summary>
  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  [NotMapped]
  public IGTStandardSystemEnvs? StandardSystemEnvs { get; set; } = default!;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public string StartupFolder { get; set; } = string.Empty;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;

  /// <summary>
  /// A new instance starts at 0 here. SetToDefault sets it to -1, and Id is set the same way.
  /// </summary>
  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public long SystemEnvId { get; set; }

  /// <summary>
  /// UiLocation, ConfigLocation, AddInLocation and Lang have no initializer, so they start at their
  /// enum's zero value until SetToDefault assigns explicit members.
  /// </summary>
  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public GTInvConfigFileLocation UiLocation { get; set; }

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public string UiPath { get; set; } = string.Empty;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public string UserApplConfig { get; set; } = string.Empty;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public string UserConfigDir { get; set; } = string.Empty;

  [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
  [CopyCustomAttributes(
    typeof(Attribute),
    OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
  public string UserCustomFile { get; set; } = string.Empty;

  #endregion

  #region Methods

  /// <summary>
  /// Overwrites every property of the aspect, so nothing set earlier survives, including Id and
  /// SystemEnvId. It returns the aspect instance typed as the interface, so the caller can use the
  /// reset object in the same expression.
  /// </summary>
  public IGTInvSystemEnvs SetToDefault()
  {
    // Add-ins default to the Dependent location, and the config and UI files default to Appdata
    // below.
    AddInLocation = GTInvAddInLocation.Dependent;
    CanSelectMode = GTYesNo.No;
    ConfigLocation = GTInvConfigFileLocation.Appdata;
    ConfigPath = string.Empty;
    ContentCenterDir = string.Empty;
    // All copy and delete flags default to Yes, while CanSelectMode, EnableStopBatches and
    // SyncBeforeProjectStart default to No and FilterLang to Yes.
    CopyAddIns = GTYesNo.Yes;
    CopyApplConfig = GTYesNo.Yes;
    CopyContentCenterLibs = GTYesNo.Yes;
    CopyCustomFile = GTYesNo.Yes;
    CopyPrjFile = GTYesNo.Yes;
    Data = string.Empty;
    // The default borrow duration of 4 sits below the maximum of 14 set further down. Code that
    // checks this pair against each other starts from a consistent default.
    DefaultLicBorrowDuration = 4;
    DelAddInsDependent = GTYesNo.Yes;
    DelAddInsIndependent = GTYesNo.Yes;
    DelApplConfig = GTYesNo.Yes;
    DelContentCenterLibs = GTYesNo.Yes;
    DelCustomFile = GTYesNo.Yes;
    DelPrjFile = GTYesNo.Yes;
    EnableStopBatches = GTYesNo.No;
    FilterLang = GTYesNo.Yes;
    // Id and SystemEnvId both become -1, unlike the 0 a newly constructed instance holds.
    Id = -1;
    InstallDir = string.Empty;
    // System is the language member used when the environment is reset.
    Lang = GTInventorLang.System;
    MaxLicBorrowDuration = 14;
    // Clears the unmapped StandardSystemEnvs reference to null.
    StandardSystemEnvs = default!;
    StartupFolder = string.Empty;
    SyncBeforeProjectStart = GTYesNo.No;
    SystemEnvId = -1;
    UiLocation = GTInvConfigFileLocation.Appdata;
    UiPath = string.Empty;
    // The interpolated string has no placeholders, so it is the plain file name.
    UserApplConfig = $"config_user.xml";
    // The %GARDENOR_ROOT_DIR% and %username% placeholders are stored unexpanded, so whatever reads this
    // path must expand them on the target system. The verbatim string keeps the backslashes
    // literal.
    UserConfigDir = $@"%GARDENOR_ROOT_DIR%\userdata\%username%";
    // The interpolated string has no placeholders, so this is a fixed file name like
    // UserApplConfig. Neither file name carries a directory here.
    UserCustomFile = $"ui_user.xml";

    // Hands back the reset instance. Every property has already been assigned above, so the
    // returned object carries no earlier value.
    return this;
  }

  #endregion

  #endregion
}
