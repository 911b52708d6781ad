/*
 * Defines a PostSharp instance-level aspect. When the aspect is applied to a class, it adds the
 * IGTAcadProject interface and a set of project settings properties to that class at build time.
 * Each property's attributes are copied onto the target, so the Column and Key mappings declared
 * here become the target's mappings. If the target class already declares a member with the same
 * name, it keeps its own member. Clone returns a shallow copy of the aspect instance.
 */
using App_AutoCad.DApp.AutoCad.Enums;
using Shared.DApp;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable CS0169
#pragma warning restore CS0649

namespace Database.Model.Templates.System
{
	using PostSharp.Aspects;
	using PostSharp.Aspects.Advices;
	using Shared.Enums.SUT;

	/// <summary>
	/// Only IGTAcadProject is introduced onto the target. The aspect object itself implements
	/// IGTProjectConfiguration and ICloneable, but this attribute does not add them to the target.
	/// </summary>
	[IntroduceInterface(typeof(IGTAcadProject))]
	public class GTAcadProjectAspect : InstanceLevelAspect, IGTAcadProject, IGTProjectConfiguration, ICloneable
	{
		#region Properties

		/// <summary>
		/// Every property here uses the same pair of attributes. Ignore skips introduction when the
		/// target already has a member with this name. MergeAddProperty copies this property's
		/// custom attributes onto the introduced member and merges them with any the target already
		/// has.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public GTAutoCadAppId AppId { get; set; }

		/// <summary>
		/// User comment.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string? Comment { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string? DataDir { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string? DisplayName { get; set; }

		/// <summary>
		/// SolidWorks: "sldworks.exe"
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string? ExternStartCmd { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string? ExternStartCmdArgs { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string? InstallDir { get; set; }

		/// <summary>
		/// The property is IsHidden but the database column is named Hidden. CopyCustomAttributes
		/// carries the Column attribute onto the target, so removing it changes the column the
		/// target maps to.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		[Column("Hidden")]
		public GTYesNo IsHidden { get; set; }

		/// <summary>
		/// As with IsHidden, the property name differs from its column, which is named Locked.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		[Column("Locked")]
		public GTYesNo IsLocked { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string? ProjectDir { get; set; }

		/// <summary>
		/// Key and Column together make this the primary key, stored in a column named Id rather
		/// than ProjectId. Without Key, the target would lose its declared key once the attribute
		/// is no longer copied over.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		[Key]
		[Column("Id")]
		public long ProjectId { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string? ProjectImage { get; set; }

		/// <summary>
		/// The column is named Name. A target that already declares ProjectName keeps its own
		/// member and its own mapping instead of this one.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		[Column("Name")]
		public string? ProjectName { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public int SortPos { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string? StartupFolder { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public GTYesNo SyncBeforeProjectStart { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public int? UseExternStart { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public GTYesNo UseGroups { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public GTAutoCadVersion Version { get; set; }

		#endregion Properties

		#region GenericOverrides

		/// <summary>
		/// MemberwiseClone makes a shallow copy. The enum and number values are duplicated. The
		/// string properties share the same string instances, which cannot change in place, so
		/// editing the copy's settings leaves the original untouched.
		/// </summary>
		public object Clone() => MemberwiseClone();

		#endregion GenericOverrides
	}
}
