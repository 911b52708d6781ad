 /*
  * Uses PostSharp to weave a set of system-environment settings into target classes: the aspect
  * makes each target implement IGTCedSystemEnvs and adds the settings properties to it. The aspect
  * is instance-level, so each target object gets its own aspect instance, and the introduced
  * properties read and write that instance's values. A newly built instance holds Inherit for most
  * yes/no settings and empty strings for text settings, and SetToDefault overwrites them with
  * concrete values. Attributes on the aspect's properties, such as Key and NotMapped, are copied
  * onto the introduced members, so data mapping done on the target class sees them.
  */
 using CommunityToolkit.Mvvm.ComponentModel;

 using PostSharp.Aspects;
 using PostSharp.Aspects.Advices;
 using PostSharp.Extensibility;

 using Shared.Enums;
 using Shared.Enums.SUT;
 using App_CED.DApp.CoCreate.Enum;
 using System;
 using System.ComponentModel.DataAnnotations;
 using System.ComponentModel.DataAnnotations.Schema;
 using System.ComponentModel.Design;
 using System.Security.Cryptography;
 using System.Windows;
 using System.Windows.Controls;
 using Newtonsoft.Json.Linq;

 namespace Database.Model.Templates.System
 {
     /// <summary>
     /// IntroduceInterface makes every target class implement IGTCedSystemEnvs, with calls through
     /// that interface forwarded to this aspect instance.
     /// </summary>
     [IntroduceInterface(typeof(IGTCedSystemEnvs))]
     [GTSerializeAspectTemplate]
     public class GTCedSystemEnvAspect : InstanceLevelAspect, IGTCedSystemEnvs
     {

         /// <summary>
         /// Pattern repeated on most properties below: OverrideAction Ignore skips the introduction
         /// when the target already declares a member of that name, so the target's own member
         /// stays in place. CopyCustomAttributes with MergeAddProperty copies the attributes on the
         /// aspect property onto the introduced one and merges them with any already there. This
         /// setting starts as Inherit, while SetToDefault assigns Yes.
         /// </summary>
         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo AllowInteraction { get; set; } = GTYesNo.Inherit;

         /// <summary>
         /// Starts null, unlike MaxLicBorrowDuration, which starts at 0; SetToDefault later gives
         /// them 4 and 14.
         /// </summary>
         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public int? DefaultLicBorrowDuration { get; set; }

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo DelDefaultSettings { get; set; } = GTYesNo.Inherit;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string DelFiles { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo DelPlotDefs { get; set; } = GTYesNo.Inherit;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo DelSolidPowerDir { get; set; } = GTYesNo.Inherit;

         /// <summary>
         /// DisplayLangSel and FilterLang carry no IntroduceMember, so they are not added as public
         /// properties of the target class. Their values live only on the aspect instance, and no
         /// attributes are copied for them.
         /// </summary>
         public GTYesNo DisplayLangSel { get; set; } = GTYesNo.Inherit;

         public GTYesNo FilterLang { get; set; } = GTYesNo.Inherit;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo HpglPlotten { get; set; } = GTYesNo.Inherit;

         /// <summary>
         /// The DataAnnotations Key attribute is copied onto the introduced Id, so mappers that
         /// read these annotations treat it as the entity key. A new instance holds 0, and
         /// SetToDefault sets -1.
         /// </summary>
         [global::System.ComponentModel.DataAnnotations.Key]
         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public long Id { get; set; }

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string InstallDir { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string JavaHome { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string Lang { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string LicenseServer { get; set; } = string.Empty;

         /// <summary>
         /// Starts at 0 rather than null. This differs from DefaultLicBorrowDuration, even though
         /// both are nullable ints.
         /// </summary>
         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public int? MaxLicBorrowDuration { get; set; } = 0;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string PlotFile { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string SolidPowerParts { get; set; } = string.Empty;

         /// <summary>
         /// NotMapped is copied onto the target too, so this reference is left out of database
         /// mapping. It is null at construction and after SetToDefault, so callers must check it
         /// before use.
         /// </summary>
         [NotMapped]
         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public IGTStandardSystemEnvs StandardSystemEnvs { get; set; } = null;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo StoreLayoutFile { get; set; } = GTYesNo.Inherit;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;

         /// <summary>
         /// Unlike Id, it has no Key attribute and is mapped as an ordinary column. It starts at 0,
         /// and SetToDefault sets -1.
         /// </summary>
         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public long SystemEnvId { get; set; }

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string TimeoutLicServer { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string TsProDir { get; set; } = string.Empty;

         /// <summary>
         /// Has no initializer, so a new instance holds the enum's default value until SetToDefault
         /// assigns GTCedPdm.No.
         /// </summary>
         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTCedPdm UsePdm { get; set; }

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string UserDir { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo UseTsPro { get; set; } = GTYesNo.Inherit;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string WgmHome { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string WmdtDir { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string WmdtDirCustom { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string WmdtProfile { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public string WorkDir { get; set; } = string.Empty;

         [IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
         public GTYesNo WritePlotDefs { get; set; } = GTYesNo.Inherit;

         /// <summary>
         /// Overwrites each setting with a fixed baseline. It replaces Inherit with a concrete Yes
         /// or No, clears every text setting to empty, nulls StandardSystemEnvs and sets both Id
         /// and SystemEnvId to -1. It writes the aspect's own properties, so the target sees the
         /// new values through each introduced member. The exception is a member the target
         /// declared itself and the Ignore override kept. Calling it on an object loaded with
         /// stored data replaces that data, including its key.
         /// </summary>
         public IGTCedSystemEnvs SetToDefault()
         {
             AllowInteraction = GTYesNo.Yes;
             DefaultLicBorrowDuration = 4;
             DelDefaultSettings = GTYesNo.No;
             DelFiles = string.Empty;
             DelPlotDefs = GTYesNo.Yes;
             DelSolidPowerDir = GTYesNo.Yes;
             DisplayLangSel = GTYesNo.No;
             FilterLang = GTYesNo.Yes;
             GetUsedBy = GTYesNo.No;
             HpglPlotten = GTYesNo.Yes;
             Id = -1;
             InstallDir = string.Empty;
             JavaHome = string.Empty;
             Lang = string.Empty;
             LicenseServer = string.Empty;
             // The default borrow duration of 4 set above stays within this maximum of 14.
             MaxLicBorrowDuration = 14;
             PlotFile = string.Empty;
             ShowLics = GTYesNo.Yes;
             SolidPowerParts = string.Empty;
             StandardSystemEnvs = null;
             StoreLayoutFile = GTYesNo.Yes;
             SyncBeforeProjectStart = GTYesNo.No;
             SystemEnvId = -1;
             TimeoutLicServer = string.Empty;
             TsProDir = string.Empty;
             UsePdm = GTCedPdm.No;
             UserDir = string.Empty;
             UseTsPro = GTYesNo.No;
             WgmHome = string.Empty;
             WmdtDir = string.Empty;
             WmdtDirCustom = string.Empty;
             WmdtProfile = string.Empty;
             WorkDir = string.Empty;
             WritePlotDefs = GTYesNo.Yes;
             // Returns the aspect instance itself, not the target object, typed as the interface
             // so a call can be chained onto the reset.
             return this;
         }
     }
 }
