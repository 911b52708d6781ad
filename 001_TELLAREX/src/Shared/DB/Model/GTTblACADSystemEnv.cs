using Database.Model.System;
using Database.Model.Templates.System;
using PostSharp.Aspects;
using Shared.Enums.SUT;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{
    /// <summary>
    /// AutoCAD is unified and has several versions, which come with different configurations.
    /// The most usual needs in execution or monitoring are: 
    /// - where are the installed versions 
    /// - where are the settings stored, to get the path and inject it on scripts for building
    /// - it starts in non privileged mode - from GTA the user may need to start it in Admin mode.
    /// Note that there is an object in the UADM section, GTHandlerRunnableModule,
    /// that can handle the startup of applications, including setting the elevation to admin in Microsoft computers  
    /// The installation, startup, configuration, licence borrowing and standard environment members
    /// are introduced by <see cref="GTAcadSystemEnvsAspect"/>.
    /// </summary>
    [Table("TblSYSTEMACAD")]
    [GTAcadSystemEnvsAspect]
    public sealed class GTTblAcadSystemEnv : IGTAcadSystemEnvs
    {
        /// <summary>
        /// Holds the values of every property below; each record gets its own instance.
        /// </summary>
        [NonSerialized]
        GTAcadSystemEnvsAspect acadSystemEnvsAspect;

        public GTTblAcadSystemEnv()
        {
            acadSystemEnvsAspect = (GTAcadSystemEnvsAspect)new GTAcadSystemEnvsAspect().CreateInstance(new AdviceArgs(this));
            acadSystemEnvsAspect.RuntimeInitializeInstance();
        }

        /// <summary>
        /// Equality depends only on Id, so two records with different paths or settings but the
        /// same Id compare equal. The argument only has to implement IGTAcadSystemEnvs; it does not
        /// have to be a GTTblAcadSystemEnv.
        /// </summary>
        public override bool Equals(object obj)
        {
            IGTAcadSystemEnvs other = obj as IGTAcadSystemEnvs;
            if (other == null)
            {
                return false;
            }
            return GTDabaseExtensions.AsInterface(this).Id == other.Id;
        }

        /// <summary>
        /// The hash uses Id alone, so it stays consistent with Equals. Id must not change while the
        /// record is held in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            return GTDabaseExtensions.AsInterface(this).Id.GetHashCode();
        }

        public string Data
        {
            get { return acadSystemEnvsAspect.Data; }
            set { acadSystemEnvsAspect.Data = value; }
        }

        public int? DefaultLicBorrowDuration
        {
            get { return acadSystemEnvsAspect.DefaultLicBorrowDuration; }
            set { acadSystemEnvsAspect.DefaultLicBorrowDuration = value; }
        }

        public GTYesNo EnableStopBatches
        {
            get { return acadSystemEnvsAspect.EnableStopBatches; }
            set { acadSystemEnvsAspect.EnableStopBatches = value; }
        }

        public GTYesNo FilterLang
        {
            get { return acadSystemEnvsAspect.FilterLang; }
            set { acadSystemEnvsAspect.FilterLang = value; }
        }

        [Key]
        public long Id
        {
            get { return acadSystemEnvsAspect.Id; }
            set { acadSystemEnvsAspect.Id = value; }
        }

        public string InstallDir
        {
            get { return acadSystemEnvsAspect.InstallDir; }
            set { acadSystemEnvsAspect.InstallDir = value; }
        }

        public int? MaxLicBorrowDuration
        {
            get { return acadSystemEnvsAspect.MaxLicBorrowDuration; }
            set { acadSystemEnvsAspect.MaxLicBorrowDuration = value; }
        }

        [NotMapped]
        public IGTStandardSystemEnvs StandardSystemEnvs
        {
            get { return acadSystemEnvsAspect.StandardSystemEnvs; }
            set { acadSystemEnvsAspect.StandardSystemEnvs = value; }
        }

        public string StartupFolder
        {
            get { return acadSystemEnvsAspect.StartupFolder; }
            set { acadSystemEnvsAspect.StartupFolder = value; }
        }

        public GTYesNo SyncBeforeProjectStart
        {
            get { return acadSystemEnvsAspect.SyncBeforeProjectStart; }
            set { acadSystemEnvsAspect.SyncBeforeProjectStart = value; }
        }

        public long SystemEnvId
        {
            get { return acadSystemEnvsAspect.SystemEnvId; }
            set { acadSystemEnvsAspect.SystemEnvId = value; }
        }

        public string UserConfigDir
        {
            get { return acadSystemEnvsAspect.UserConfigDir; }
            set { acadSystemEnvsAspect.UserConfigDir = value; }
        }

        IGTAcadSystemEnvs IGTHasDefaults<IGTAcadSystemEnvs>.SetToDefault()
        {
            return ((IGTHasDefaults<IGTAcadSystemEnvs>)acadSystemEnvsAspect).SetToDefault();
        }
    }
}
