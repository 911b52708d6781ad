/*
 * Maps a row of table TblInventorProject to an Inventor project record without holding any data in
 * fields of its own: every property reads and writes a per-instance GTInvProjectAspect. That
 * aspect is built from one shared static prototype, bound to this object through AdviceArgs and
 * then given its runtime initialization, both in the constructor and again for each memberwise
 * copy. Public properties and the explicit IGTInvProject, IGTProjectConfiguration and ICloneable
 * members all forward to the same aspect, the explicit ones through casts. Equality and hashing
 * depend only on ProjectId.
 */
using System;
using System.Text.Json.Serialization;
using App_Inventor.DApp.Inventor.Enums;
using Database.Model.System;
using Database.Model.Templates.System;
using PostSharp.Aspects;
using Shared;
using Shared.DApp;
using Shared.DB;
using Shared.DB.Model;
using Shared.Enums.SUT;

namespace Shared.DB.Model
{
    /// <summary>
    /// Properties with a Column attribute below are stored under a different column name than their
    /// property name, so renaming one of those properties leaves the mapping intact.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("TblInventorProject")]
    public sealed class GTTblInventorProject : IGTInvProject
    {
        #region public Methods

        /// <summary>
        /// Any IGTInvProject counts as equal when its ProjectId matches, even if it is another
        /// implementing type or every other field differs. A null or a non-IGTInvProject argument
        /// gives false.
        /// </summary>
        public override bool Equals(object? obj)
        {
            IGTInvProject? r = obj as IGTInvProject;
            if (r == null)
            {
                return false;
            }

            // Reads this object's ProjectId through the interface view from AsInterface and
            // compares it with the other object's, e.g. 42 == 42 is true whatever the names or
            // directories hold.
            return GTDabaseExtensions.AsInterface(this).ProjectId == r.ProjectId;
        }

        /// <summary>
        /// Hashes the same ProjectId that Equals compares, so equal objects get equal hash codes.
        /// Changing ProjectId while the object is a key in a dictionary or set makes it unfindable
        /// there.
        /// </summary>
        public override int GetHashCode()
        {
            return GTDabaseExtensions.AsInterface(this).ProjectId.GetHashCode();
        }

        /// <summary>
        /// Shared by every instance and only used as the factory that CreateAspectInstance asks for
        /// each object's own aspect.
        /// </summary>
        private static readonly GTInvProjectAspect AspectPrototype = new GTInvProjectAspect();

        /// <summary>
        /// Holds all property values of this object. It is excluded from field-based serialization
        /// by NonSerialized.
        /// </summary>
        [System.NonSerialized] private GTInvProjectAspect aspect;

        /// <summary>
        /// Until CreateAspectInstance runs, aspect points at the shared prototype; the call then
        /// replaces it with an instance bound to this object.
        /// </summary>
        public GTTblInventorProject()
        {
            if (aspect == null)
            {
                aspect = AspectPrototype;
            }

            this.CreateAspectInstance();
        }

        public Shared.Enums.SUT.GTYesNo UseReadOnlyMode
        {
            get { return aspect.UseReadOnlyMode; }
            set { aspect.UseReadOnlyMode = value; }
        }

        public Shared.Enums.SUT.GTYesNo UseGroups
        {
            get { return aspect.UseGroups; }
            set { aspect.UseGroups = value; }
        }

        public System.Nullable<int> UseExternStart
        {
            get { return aspect.UseExternStart; }
            set { aspect.UseExternStart = value; }
        }

        public System.Nullable<short> SyncBeforeProjectStart
        {
            get { return aspect.SyncBeforeProjectStart; }
            set { aspect.SyncBeforeProjectStart = value; }
        }

        public string StartupFolder
        {
            get { return aspect.StartupFolder; }
            set { aspect.StartupFolder = value; }
        }

        public int SortPos
        {
            get { return aspect.SortPos; }
            set { aspect.SortPos = value; }
        }

        /// <summary>
        /// The key is stored in column Id, the name in column Name; the other mapped properties
        /// keep their own names.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("Name")]
        public string ProjectName
        {
            get { return aspect.ProjectName; }
            set { aspect.ProjectName = value; }
        }

        public string ProjectImage
        {
            get { return aspect.ProjectImage; }
            set { aspect.ProjectImage = value; }
        }

        [System.ComponentModel.DataAnnotations.Schema.Column("Id")]
        [System.ComponentModel.DataAnnotations.Key]
        public long ProjectId
        {
            get { return aspect.ProjectId; }
            set { aspect.ProjectId = value; }
        }

        public string ProjectDir
        {
            get { return aspect.ProjectDir; }
            set { aspect.ProjectDir = value; }
        }

        public Shared.Enums.SUT.GTYesNo Pdm
        {
            get { return aspect.Pdm; }
            set { aspect.Pdm = value; }
        }

        public App_Inventor.DApp.Inventor.Enums.GTInventorLang Lang
        {
            get { return aspect.Lang; }
            set { aspect.Lang = value; }
        }

        /// <summary>
        /// Both flags use GTYesNo rather than bool and are stored in columns Locked and Hidden.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("Locked")]
        public Shared.Enums.SUT.GTYesNo IsLocked
        {
            get { return aspect.IsLocked; }
            set { aspect.IsLocked = value; }
        }

        [System.ComponentModel.DataAnnotations.Schema.Column("Hidden")]
        public Shared.Enums.SUT.GTYesNo IsHidden
        {
            get { return aspect.IsHidden; }
            set { aspect.IsHidden = value; }
        }

        public string InstallDir
        {
            get { return aspect.InstallDir; }
            set { aspect.InstallDir = value; }
        }

        public System.Nullable<short> FilterLang
        {
            get { return aspect.FilterLang; }
            set { aspect.FilterLang = value; }
        }

        public string ExternStartCmdArgs
        {
            get { return aspect.ExternStartCmdArgs; }
            set { aspect.ExternStartCmdArgs = value; }
        }

        public string ExternStartCmd
        {
            get { return aspect.ExternStartCmd; }
            set { aspect.ExternStartCmd = value; }
        }

        public string DisplayName
        {
            get { return aspect.DisplayName; }
            set { aspect.DisplayName = value; }
        }

        public string DataDir
        {
            get { return aspect.DataDir; }
            set { aspect.DataDir = value; }
        }

        public string ContentCenterDir
        {
            get { return aspect.ContentCenterDir; }
            set { aspect.ContentCenterDir = value; }
        }

        public string Comment
        {
            get { return aspect.Comment; }
            set { aspect.Comment = value; }
        }

        public App_Inventor.DApp.Inventor.Enums.GTInventorVersion Version
        {
            get { return aspect.Version; }
            set { aspect.Version = value; }
        }

        /// <summary>
        /// The explicit IGTInvProject members below are what callers holding the interface reach;
        /// they cast the aspect and forward to its interface member, while the public properties
        /// above go through the aspect's class type. Several are typed string? here but string
        /// above.
        /// </summary>
        string? IGTInvProject.Comment
        {
            get { return ((IGTInvProject) aspect).Comment; }
            set { ((IGTInvProject) aspect).Comment = value; }
        }

        string? IGTInvProject.ContentCenterDir
        {
            get { return ((IGTInvProject) aspect).ContentCenterDir; }
            set { ((IGTInvProject) aspect).ContentCenterDir = value; }
        }

        string IGTInvProject.DataDir
        {
            get { return ((IGTInvProject) aspect).DataDir; }
            set { ((IGTInvProject) aspect).DataDir = value; }
        }

        string? IGTInvProject.ExternStartCmd
        {
            get { return ((IGTInvProject) aspect).ExternStartCmd; }
            set { ((IGTInvProject) aspect).ExternStartCmd = value; }
        }

        string? IGTInvProject.ExternStartCmdArgs
        {
            get { return ((IGTInvProject) aspect).ExternStartCmdArgs; }
            set { ((IGTInvProject) aspect).ExternStartCmdArgs = value; }
        }

        System.Nullable<short> IGTInvProject.FilterLang
        {
            get { return ((IGTInvProject) aspect).FilterLang; }
            set { ((IGTInvProject) aspect).FilterLang = value; }
        }

        string IGTInvProject.InstallDir
        {
            get { return ((IGTInvProject) aspect).InstallDir; }
            set { ((IGTInvProject) aspect).InstallDir = value; }
        }

        App_Inventor.DApp.Inventor.Enums.GTInventorLang IGTInvProject.Lang
        {
            get { return ((IGTInvProject) aspect).Lang; }
            set { ((IGTInvProject) aspect).Lang = value; }
        }

        Shared.Enums.SUT.GTYesNo IGTInvProject.Pdm
        {
            get { return ((IGTInvProject) aspect).Pdm; }
            set { ((IGTInvProject) aspect).Pdm = value; }
        }

        string? IGTInvProject.ProjectDir
        {
            get { return ((IGTInvProject) aspect).ProjectDir; }
            set { ((IGTInvProject) aspect).ProjectDir = value; }
        }

        string? IGTInvProject.ProjectImage
        {
            get { return ((IGTInvProject) aspect).ProjectImage; }
            set { ((IGTInvProject) aspect).ProjectImage = value; }
        }

        int IGTInvProject.SortPos
        {
            get { return ((IGTInvProject) aspect).SortPos; }
            set { ((IGTInvProject) aspect).SortPos = value; }
        }

        string? IGTInvProject.StartupFolder
        {
            get { return ((IGTInvProject) aspect).StartupFolder; }
            set { ((IGTInvProject) aspect).StartupFolder = value; }
        }

        System.Nullable<short> IGTInvProject.SyncBeforeProjectStart
        {
            get { return ((IGTInvProject) aspect).SyncBeforeProjectStart; }
            set { ((IGTInvProject) aspect).SyncBeforeProjectStart = value; }
        }

        System.Nullable<int> IGTInvProject.UseExternStart
        {
            get { return ((IGTInvProject) aspect).UseExternStart; }
            set { ((IGTInvProject) aspect).UseExternStart = value; }
        }

        Shared.Enums.SUT.GTYesNo IGTInvProject.UseReadOnlyMode
        {
            get { return ((IGTInvProject) aspect).UseReadOnlyMode; }
            set { ((IGTInvProject) aspect).UseReadOnlyMode = value; }
        }

        App_Inventor.DApp.Inventor.Enums.GTInventorVersion IGTInvProject.Version
        {
            get { return ((IGTInvProject) aspect).Version; }
            set { ((IGTInvProject) aspect).Version = value; }
        }

        /// <summary>
        /// These members come from IGTProjectConfiguration, which IGTInvProject must extend since
        /// the class names only IGTInvProject; they forward the same way through a cast of the
        /// aspect.
        /// </summary>
        string IGTProjectConfiguration.DisplayName
        {
            get { return ((IGTProjectConfiguration) aspect).DisplayName; }
            set { ((IGTProjectConfiguration) aspect).DisplayName = value; }
        }

        Shared.Enums.SUT.GTYesNo IGTProjectConfiguration.IsHidden
        {
            get { return ((IGTProjectConfiguration) aspect).IsHidden; }
            set { ((IGTProjectConfiguration) aspect).IsHidden = value; }
        }

        Shared.Enums.SUT.GTYesNo IGTProjectConfiguration.IsLocked
        {
            get { return ((IGTProjectConfiguration) aspect).IsLocked; }
            set { ((IGTProjectConfiguration) aspect).IsLocked = value; }
        }

        long IGTProjectConfiguration.ProjectId
        {
            get { return ((IGTProjectConfiguration) aspect).ProjectId; }
            set { ((IGTProjectConfiguration) aspect).ProjectId = value; }
        }

        string IGTProjectConfiguration.ProjectName
        {
            get { return ((IGTProjectConfiguration) aspect).ProjectName; }
            set { ((IGTProjectConfiguration) aspect).ProjectName = value; }
        }

        /// <summary>
        /// Returns whatever the aspect's own Clone returns, unchanged; it does not go through the
        /// MemberwiseClone below.
        /// </summary>
        object ICloneable.Clone()
        {
            return ((ICloneable) aspect).Clone();
        }

        /// <summary>
        /// Replaces the current aspect with a newly created and initialized one, using the same
        /// step as the constructor.
        /// </summary>
        protected void InitializeAspects()
        {
            this.CreateAspectInstance();
        }

        private void CreateAspectInstance()
        {
            // AdviceArgs(this) ties the new aspect to this object; CreateInstance is called on the
            // prototype so the prototype itself stays untouched.
            aspect = (GTInvProjectAspect) AspectPrototype.CreateInstance(new AdviceArgs(this));
            // Runtime initialization runs only after the aspect is assigned to the field, so it
            // sees this object already holding it.
            aspect.RuntimeInitializeInstance();
        }

        /// <summary>
        /// Hides object.MemberwiseClone so copies get their own aspect instead of sharing the
        /// original's.
        /// </summary>
        protected object MemberwiseClone()
        {
            // The shallow copy still references the original's aspect, so a setter on the copy
            // would change the original until the next line runs.
            var result = (GTTblInventorProject) base.MemberwiseClone();
            // Gives the copy its own bound and initialized aspect.
            result.CreateAspectInstance();
            // Passes the source aspect to the copy's new aspect so it can take over state from the
            // original after initialization.
            result.aspect.OnCloned(this.aspect);
            return result;
        }

        #endregion public Methods
    }
}
