/*
 * Maps the table TblSYSTEMSWX to an entity that keeps no property values of its own. Every
 * property getter and setter passes straight through to a GTSwxSystemEnvsAspect instance that the
 * constructor creates and initialises. Equality and hashing depend only on Id, read through
 * AsInterface(). SetToDefault is handed on to the aspect.
 */
using App_SolidWorks.DApp.SolidWorks.Enums;
using Database.Model.Templates.System;
using Database.Model.System;
using PostSharp.Aspects;
using Shared.Enums.SUT;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.DB.Model
{

    [Table("TblSYSTEMSWX")]
    public sealed class GTTblSwxSystemEnv : IGTSwxSystemEnvs
    {
        /// <summary>
        /// This is the backing store for every property. NonSerialized keeps it out of field-based
        /// serialization.
        /// </summary>
        [NonSerialized]
        private GTSwxSystemEnvsAspect _swxSystemEnvsAspect;

        public GTTblSwxSystemEnv()
        {
            // AdviceArgs wraps this entity, so the new aspect instance is bound to it. The
            // returned instance is cast to the concrete aspect type so its properties can be
            // reached.
            _swxSystemEnvsAspect = (GTSwxSystemEnvsAspect)new GTSwxSystemEnvsAspect().CreateInstance(new AdviceArgs(this));
            // Every property dereferences this field, so it must be created and initialised here
            // before any property is read or written.
            _swxSystemEnvsAspect.RuntimeInitializeInstance();
        }

        public override bool Equals(object obj)
        {
            // Any object that implements IGTSwxSystemEnvs can compare equal, not only this class.
            // Null and other types give false.
            if (!(obj is IGTSwxSystemEnvs sys))
            {
                return false;
            }

            // Only Id is compared. For example, two objects with Id 5 but different InstallDir
            // values are equal.
            return this.AsInterface().Id == sys.Id;
        }
        /// <summary>
        /// The hash is taken from Id, matching Equals. Id must not change while the object sits in
        /// a hash-based collection.
        /// </summary>
        public override int GetHashCode() => this.AsInterface().Id.GetHashCode();

        public GTYesNo CopySldReg
        {
            get { return _swxSystemEnvsAspect.CopySldReg; }
            set { _swxSystemEnvsAspect.CopySldReg = value; }
        }

        public string Data
        {
            get { return _swxSystemEnvsAspect.Data; }
            set { _swxSystemEnvsAspect.Data = value; }
        }

        public string DefaultLicBorrowDuration
        {
            get { return _swxSystemEnvsAspect.DefaultLicBorrowDuration; }
            set { _swxSystemEnvsAspect.DefaultLicBorrowDuration = value; }
        }

        public GTYesNo DelConfigCurrentUser
        {
            get { return _swxSystemEnvsAspect.DelConfigCurrentUser; }
            set { _swxSystemEnvsAspect.DelConfigCurrentUser = value; }
        }

        public GTYesNo EnableStopBatches
        {
            get { return _swxSystemEnvsAspect.EnableStopBatches; }
            set { _swxSystemEnvsAspect.EnableStopBatches = value; }
        }

        public GTYesNo FilterLang
        {
            get { return _swxSystemEnvsAspect.FilterLang; }
            set { _swxSystemEnvsAspect.FilterLang = value; }
        }

        public GTYesNo GetUsedBy
        {
            get { return _swxSystemEnvsAspect.GetUsedBy; }
            set { _swxSystemEnvsAspect.GetUsedBy = value; }
        }

        /// <summary>
        /// Key marks Id as the primary key for the table mapping.
        /// </summary>
        [Key]
        public long Id
        {
            get { return _swxSystemEnvsAspect.Id; }
            set { _swxSystemEnvsAspect.Id = value; }
        }

        public string InstallDir
        {
            get { return _swxSystemEnvsAspect.InstallDir; }
            set { _swxSystemEnvsAspect.InstallDir = value; }
        }

        public GTSolidWorksLang Lang
        {
            get { return _swxSystemEnvsAspect.Lang; }
            set { _swxSystemEnvsAspect.Lang = value; }
        }

        public int? MaxLicBorrowDuration
        {
            get { return _swxSystemEnvsAspect.MaxLicBorrowDuration; }
            set { _swxSystemEnvsAspect.MaxLicBorrowDuration = value; }
        }

        public GTYesNo ShowLics
        {
            get { return _swxSystemEnvsAspect.ShowLics; }
            set { _swxSystemEnvsAspect.ShowLics = value; }
        }

        /// <summary>
        /// NotMapped keeps this property out of the table's columns. Its value is still held by the
        /// aspect like the others.
        /// </summary>
        [NotMapped]
        public IGTStandardSystemEnvs StandardSystemEnvs
        {
            get { return _swxSystemEnvsAspect.StandardSystemEnvs; }
            set { _swxSystemEnvsAspect.StandardSystemEnvs = value; }
        }

        public string StartupFolder
        {
            get { return _swxSystemEnvsAspect.StartupFolder; }
            set { _swxSystemEnvsAspect.StartupFolder = value; }
        }

        public GTYesNo SyncBeforeProjectStart
        {
            get { return _swxSystemEnvsAspect.SyncBeforeProjectStart; }
            set { _swxSystemEnvsAspect.SyncBeforeProjectStart = value; }
        }

        public long SystemEnvId
        {
            get { return _swxSystemEnvsAspect.SystemEnvId; }
            set { _swxSystemEnvsAspect.SystemEnvId = value; }
        }

        public int? TimeoutFlexNetServer
        {
            get { return _swxSystemEnvsAspect.TimeoutFlexNetServer; }
            set { _swxSystemEnvsAspect.TimeoutFlexNetServer = value; }
        }

        public string UserConfigDir
        {
            get { return _swxSystemEnvsAspect.UserConfigDir; }
            set { _swxSystemEnvsAspect.UserConfigDir = value; }
        }

        public string UserConfigSldreg
        {
            get { return _swxSystemEnvsAspect.UserConfigSldreg; }
            set { _swxSystemEnvsAspect.UserConfigSldreg = value; }
        }

        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through
        /// IGTHasDefaults&lt;IGTSwxSystemEnvs&gt;. It returns whatever the aspect's SetToDefault
        /// returns, which need not be this entity.
        /// </summary>
        IGTSwxSystemEnvs IGTHasDefaults<IGTSwxSystemEnvs>.SetToDefault()
        {
            return ((IGTHasDefaults<IGTSwxSystemEnvs>)_swxSystemEnvsAspect).SetToDefault();
        }
    }
}
