/*
 * Adds a fixed set of project properties to whatever type this aspect is applied to, and makes
 * that type implement IGTSwxProject, through PostSharp weaving at build time. Each property is
 * introduced as an auto-property with OverrideAction Ignore, so if the target already declares a
 * member with the same name, it keeps its own and the aspect's version is skipped. A few
 * properties carry data-annotation attributes that are copied onto the target, so an entity mapper
 * sees them under their database column names. As an InstanceLevelAspect, one aspect instance
 * exists for each instance of the target.
 */
using System;
using Shared.DApp;
using PostSharp.Serialization;
using PostSharp.Extensibility;
using PostSharp.Aspects;
using PostSharp.Aspects.Advices;
using System.ComponentModel.DataAnnotations;
using PostSharp.Reflection;




namespace Database.Model.Templates.System
{
    /// <summary>
    /// IntroduceInterface adds IGTSwxProject to the target type, and PSerializable lets PostSharp
    /// serialize the aspect at build time and restore it at run time.
    /// </summary>
    [PostSharp.Aspects.Advices.IntroduceInterface(typeof(IGTSwxProject))]
    [PSerializable]
    public class GTSwxProjectAspect : InstanceLevelAspect, IGTSwxProject
    {
        #region PostSharp Interface (Inject)

        // Introduce the `IGTSwxProject` interface into the targeted type.


        // Introduce `Comment` property into the targeted type.
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public string Comment { get; set; }

        // Introduce `DataDir` property into the targeted type.
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public string DataDir { get; set; }

        // Introduce `DisplayName` property into the targeted type.
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public string DisplayName { get; set; }

        // Introduce `ExternStartCmd` property into the targeted type.
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public string ExternStartCmd { get; set; }

        // Introduce `ExternStartCmdArgs` property into the targeted type.
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public string ExternStartCmdArgs { get; set; }


        /// <summary>
        /// FilterLang is nullable, so an unset value stays null instead of defaulting to zero.
        /// </summary>
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public short? FilterLang { get; set; }

        // Introduce `InstallDir` property into the targeted type.
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public string InstallDir { get; set; }


        /// <summary>
        /// Column("Hidden") maps IsHidden to a column named Hidden, and CopyCustomAttributes places
        /// that attribute on the introduced property, merging it with attributes already on the
        /// target instead of replacing them.
        /// </summary>
        [PostSharp.Aspects.Advices.CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("Hidden")]
        public Shared.Enums.SUT.GTYesNo IsHidden { get; set; }

        /// <summary>
        /// This uses the same copy-and-merge pattern as IsHidden and maps IsLocked to the Locked
        /// column.
        /// </summary>
        [PostSharp.Aspects.Advices.CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("Locked")]
        public Shared.Enums.SUT.GTYesNo IsLocked { get; set; }


        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public App_SolidWorks.DApp.SolidWorks.Enums.GTSolidWorksLang Lang { get; set; }

        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public Shared.Enums.SUT.GTYesNo Pdm { get; set; }

        // Introduce `ProjectDir` property into the targeted type.
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public string ProjectDir { get; set; }

        /// <summary>
        /// ProjectId is marked as the entity key and maps to the Id column, and both attributes are
        /// copied onto the target so the mapper can find them there.
        /// </summary>
        [PostSharp.Aspects.Advices.CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("Id")]
        [global::System.ComponentModel.DataAnnotations.Key]
        public long ProjectId { get; set; }

        // Introduce `ProjectImage` property into the targeted type.
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public string ProjectImage { get; set; }


        /// <summary>
        /// ProjectName maps to the Name column, while the string properties without a Column
        /// attribute keep their own property names.
        /// </summary>
        [PostSharp.Aspects.Advices.CopyCustomAttributesAttribute(typeof(global::System.Attribute), OverrideAction = CustomAttributeOverrideAction.MergeAddProperty)]
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        [global::System.ComponentModel.DataAnnotations.Schema.Column("Name")]
        public string ProjectName { get; set; }


        // Introduce `StartupFolder` property into the targeted type.
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public string StartupFolder { get; set; }

        /// <summary>
        /// SortPos is a non-nullable int, so it reads 0 until it is set.
        /// </summary>
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public int SortPos { get; set; }

        /// <summary>
        /// SyncBeforeProjectStart and UseExternStart are nullable numbers rather than GTYesNo
        /// values, so null means no value has been stored.
        /// </summary>
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public short? SyncBeforeProjectStart { get; set; }

        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public int? UseExternStart { get; set; }
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public App_SolidWorks.DApp.SolidWorks.Enums.GTSolidWorksVersion Version { get; set; }
        [PostSharp.Aspects.Advices.IntroduceMember(OverrideAction = MemberOverrideAction.Ignore)]
        public Shared.Enums.SUT.GTYesNo UseGroups { get; set; }

        // `ICloneable.Clone()` implementation.
        public object Clone()
        {
            // MemberwiseClone returns a shallow copy of this aspect instance, in which strings are
            // shared by reference and enum and numeric values are copied, with nothing
            // deep-copied.
            return MemberwiseClone();
        }

        #endregion
    }
}
