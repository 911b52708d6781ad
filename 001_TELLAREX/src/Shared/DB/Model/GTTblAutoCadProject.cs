/*
 * Maps one row of the TblAutoCadProject table onto a project object that implements
 * IGTAcadProject, carrying its names, folders, start-up command settings, flags, AutoCAD
 * application id and version. Every property carries the same PostSharp member attributes, and the
 * class names GTAcadProjectAspect as an explicit aspect. Identity rests only on ProjectId: Equals
 * and GetHashCode both read it through AsInterface(), so two objects with the same id are treated
 * as the same project whatever their other values.
 */
using Database.Model.Templates.System;
using PostSharp.Aspects.Advices;
using PostSharp.Patterns.Model;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Database.Model.System;

using Serializer = System.Text.Json.JsonSerializer;
using ValidationContext = System.ComponentModel.DataAnnotations.ValidationContext;
using Shared.Enums.SUT;
using App_AutoCad.DApp.AutoCad.Enums;

namespace Shared.DB.Model
{
	/// <summary>
	/// The class is bound to the TblAutoCadProject table. Properties without a Column attribute use
	/// their own names as column names, while the four marked ones are renamed.
	/// </summary>
	[Table("TblAutoCadProject"), ExplicitAspects(typeof(GTAcadProjectAspect))]
	public class GTTblAutoCadProject : IGTAcadProject
	{
		/// <summary>
		/// Each property repeats this pair: IntroduceMember with Ignore, and CopyCustomAttributes
		/// merging every Attribute type. A new property should copy both so it is handled like its
		/// neighbours.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public GTYesNo UseGroups { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public int? UseExternStart { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public GTYesNo SyncBeforeProjectStart { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string StartupFolder { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public int SortPos { get; set; }

		/// <summary>
		/// The property name differs from the stored column, so queries and raw SQL must use Name,
		/// not ProjectName.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty),
		Column("Name")]
		public string ProjectName { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string ProjectImage { get; set; }
		/// <summary>
		/// The primary key lives in column Id. It is also the sole input to Equals and GetHashCode
		/// below.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty),
		Key, Column("Id")]
		public long ProjectId { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string ProjectDir { get; set; }
		/// <summary>
		/// IsLocked and IsHidden are stored in the Locked and Hidden columns.
		/// </summary>
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty),
		Column("Locked")]
		public GTYesNo IsLocked { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty),
		Column("Hidden")]
		public GTYesNo IsHidden { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string InstallDir { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string ExternStartCmdArgs { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string ExternStartCmd { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string DisplayName { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string DataDir { get; set; }
		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),
		CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public string Comment { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore),CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public GTAutoCadAppId AppId { get; set; }

		[IntroduceMember(OverrideAction = MemberOverrideAction.Ignore), CopyCustomAttributes(typeof(Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
		public GTAutoCadVersion Version { get; set; }

		/// <summary>
		/// Equality accepts any IGTAcadProject, not only this class, and compares ids alone. For
		/// example, this object with ProjectId 7 equals another implementation with ProjectId 7
		/// even if their names differ. A null argument, or an object that is not an IGTAcadProject,
		/// gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			var config = obj as IGTAcadProject;
			if (config == null) return false;
			return this.AsInterface().ProjectId == config.ProjectId;
		}

		/// <summary>
		/// This hashes the same ProjectId that Equals compares, so equal objects share a hash.
		/// ProjectId is settable, so an instance must keep its id while it sits in a hashed set or
		/// dictionary key.
		/// </summary>
		public override int GetHashCode()
		{
			return this.AsInterface().ProjectId.GetHashCode();
		}
	}
}
