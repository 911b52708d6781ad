/*
 * Maps one record of the TblSYSTEMCED table for Entity Framework Core, but keeps none of the
 * column values itself. The constructor builds a GTCedSystemEnvAspect object for the new entity
 * and initialises it. Afterwards every property getter and setter reads or writes the matching
 * member of that object. Equality and hashing depend only on Id, and resetting to defaults is
 * handed to the aspect as well, so the aspect must exist before any other member is used.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;

using Database.Model.Templates;
using Database.Model.Templates.System;
using Microsoft.EntityFrameworkCore;
using PostSharp.Aspects;

using Database.Model.System;
using App_CED.DApp.CoCreate.Enum;
using Shared.Enums.SUT;



namespace Shared.DB.Model
{
    /// <summary>
    /// Table TblSYSTEMCED
    /// </summary>
    [Table("TblSYSTEMCED")]
    [GTCedSystemEnvAspect]
    public sealed class GTTblCedSystemEnv : IGTCedSystemEnvs
    {
        /// <summary>
        /// Holds the values of every property below; each record gets its own instance.
        /// </summary>
        [System.NonSerialized]
        GTCedSystemEnvAspect cedSystemEnvAspect;

        #region Hide base

        /// <summary>
        /// Identity is the Id alone. Any object implementing IGTCedSystemEnvs with the same Id
        /// counts as equal, even if it is a different class or its other settings differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            var w_other = obj as IGTCedSystemEnvs;

            // Covers both a null argument and an object of an unrelated type, since the as cast
            // yields null for each.
            if (w_other == null)
            {
                return false;
            }

            return this.AsInterface().Id == w_other.Id;
        }


        /// <summary>
        /// Hashes the same Id that Equals compares, so records that are equal get the same hash.
        /// Changing Id while the entity is held in a hash set or used as a dictionary key would
        /// leave it stored under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.AsInterface().Id.GetHashCode();
        }


        /// <summary>
        /// This is the only constructor, so Entity Framework Core and callers both go through it,
        /// and the aspect is in place before any property is set.
        /// </summary>
        public GTTblCedSystemEnv()
        {
            // The new aspect instance receives this entity through AdviceArgs, which ties it to
            // this one record.
            cedSystemEnvAspect = (GTCedSystemEnvAspect)new GTCedSystemEnvAspect().CreateInstance(new AdviceArgs(this));
            // Runs only after the field is assigned, so the instance is ready before the first
            // property access. Until the field is set, every property below would throw
            // NullReferenceException.
            cedSystemEnvAspect.RuntimeInitializeInstance();
        }
        #endregion Hide base

        /// <summary>
        /// Like every property below, this has no backing field. Get and set pass straight through
        /// to the aspect, so the value seen here is whatever the aspect currently stores.
        /// </summary>
        public GTYesNo AllowInteraction
        {
            get { return cedSystemEnvAspect.AllowInteraction; }
            set { cedSystemEnvAspect.AllowInteraction = value; }
        }

        /// <summary>
        /// Nullable, so a record can hold no borrow duration at all; a null value is passed through
        /// unchanged, and the same holds for MaxLicBorrowDuration.
        /// </summary>
        public int? DefaultLicBorrowDuration
        {
            get { return cedSystemEnvAspect.DefaultLicBorrowDuration; }
            set { cedSystemEnvAspect.DefaultLicBorrowDuration = value; }
        }

        public GTYesNo DelDefaultSettings
        {
            get { return cedSystemEnvAspect.DelDefaultSettings; }
            set { cedSystemEnvAspect.DelDefaultSettings = value; }
        }

        public string DelFiles
        {
            get { return cedSystemEnvAspect.DelFiles; }
            set { cedSystemEnvAspect.DelFiles = value; }
        }

        public GTYesNo DelPlotDefs
        {
            get { return cedSystemEnvAspect.DelPlotDefs; }
            set { cedSystemEnvAspect.DelPlotDefs = value; }
        }

        public GTYesNo DelSolidPowerDir
        {
            get { return cedSystemEnvAspect.DelSolidPowerDir; }
            set { cedSystemEnvAspect.DelSolidPowerDir = value; }
        }

        public GTYesNo GetUsedBy
        {
            get { return cedSystemEnvAspect.GetUsedBy; }
            set { cedSystemEnvAspect.GetUsedBy = value; }
        }

        public GTYesNo HpglPlotten
        {
            get { return cedSystemEnvAspect.HpglPlotten; }
            set { cedSystemEnvAspect.HpglPlotten = value; }
        }

        /// <summary>
        /// The primary key of the table; its value also decides Equals and GetHashCode above.
        /// </summary>
        [Key]
        public long Id
        {
            get { return cedSystemEnvAspect.Id; }
            set { cedSystemEnvAspect.Id = value; }
        }

        public string InstallDir
        {
            get { return cedSystemEnvAspect.InstallDir; }
            set { cedSystemEnvAspect.InstallDir = value; }
        }

        public string JavaHome
        {
            get { return cedSystemEnvAspect.JavaHome; }
            set { cedSystemEnvAspect.JavaHome = value; }
        }

        public string Lang
        {
            get { return cedSystemEnvAspect.Lang; }
            set { cedSystemEnvAspect.Lang = value; }
        }

        public string LicenseServer
        {
            get { return cedSystemEnvAspect.LicenseServer; }
            set { cedSystemEnvAspect.LicenseServer = value; }
        }

        public int? MaxLicBorrowDuration
        {
            get { return cedSystemEnvAspect.MaxLicBorrowDuration; }
            set { cedSystemEnvAspect.MaxLicBorrowDuration = value; }
        }

        public string PlotFile
        {
            get { return cedSystemEnvAspect.PlotFile; }
            set { cedSystemEnvAspect.PlotFile = value; }
        }

        public GTYesNo ShowLics
        {
            get { return cedSystemEnvAspect.ShowLics; }
            set { cedSystemEnvAspect.ShowLics = value; }
        }

        public string SolidPowerParts
        {
            get { return cedSystemEnvAspect.SolidPowerParts; }
            set { cedSystemEnvAspect.SolidPowerParts = value; }
        }

        /// <summary>
        /// Excluded from the table mapping, so Entity Framework Core neither reads nor writes it.
        /// The value lives only in memory on the aspect.
        /// </summary>
        [NotMapped]
        public IGTStandardSystemEnvs StandardSystemEnvs
        {
            get { return cedSystemEnvAspect.StandardSystemEnvs; }
            set { cedSystemEnvAspect.StandardSystemEnvs = value; }
        }

        public GTYesNo StoreLayoutFile
        {
            get { return cedSystemEnvAspect.StoreLayoutFile; }
            set { cedSystemEnvAspect.StoreLayoutFile = value; }
        }

        public GTYesNo SyncBeforeProjectStart
        {
            get { return cedSystemEnvAspect.SyncBeforeProjectStart; }
            set { cedSystemEnvAspect.SyncBeforeProjectStart = value; }
        }

        public long SystemEnvId
        {
            get { return cedSystemEnvAspect.SystemEnvId; }
            set { cedSystemEnvAspect.SystemEnvId = value; }
        }

        public string TimeoutLicServer
        {
            get { return cedSystemEnvAspect.TimeoutLicServer; }
            set { cedSystemEnvAspect.TimeoutLicServer = value; }
        }

        public string TsProDir
        {
            get { return cedSystemEnvAspect.TsProDir; }
            set { cedSystemEnvAspect.TsProDir = value; }
        }

        public GTCedPdm UsePdm
        {
            get { return cedSystemEnvAspect.UsePdm; }
            set { cedSystemEnvAspect.UsePdm = value; }
        }

        public string UserDir
        {
            get { return cedSystemEnvAspect.UserDir; }
            set { cedSystemEnvAspect.UserDir = value; }
        }

        public GTYesNo UseTsPro
        {
            get { return cedSystemEnvAspect.UseTsPro; }
            set { cedSystemEnvAspect.UseTsPro = value; }
        }

        public string WgmHome
        {
            get { return cedSystemEnvAspect.WgmHome; }
            set { cedSystemEnvAspect.WgmHome = value; }
        }

        public string WmdtDir
        {
            get { return cedSystemEnvAspect.WmdtDir; }
            set { cedSystemEnvAspect.WmdtDir = value; }
        }

        public string WmdtDirCustom
        {
            get { return cedSystemEnvAspect.WmdtDirCustom; }
            set { cedSystemEnvAspect.WmdtDirCustom = value; }
        }

        public string WmdtProfile
        {
            get { return cedSystemEnvAspect.WmdtProfile; }
            set { cedSystemEnvAspect.WmdtProfile = value; }
        }

        public string WorkDir
        {
            get { return cedSystemEnvAspect.WorkDir; }
            set { cedSystemEnvAspect.WorkDir = value; }
        }

        public GTYesNo WritePlotDefs
        {
            get { return cedSystemEnvAspect.WritePlotDefs; }
            set { cedSystemEnvAspect.WritePlotDefs = value; }
        }

        /// <summary>
        /// Explicit interface implementation, callable only through an
        /// IGTHasDefaults&lt;IGTCedSystemEnvs&gt; reference. The cast shows the aspect implements
        /// that interface, and its result is returned as is, so the returned object need not be
        /// this entity.
        /// </summary>
        IGTCedSystemEnvs IGTHasDefaults<IGTCedSystemEnvs>.SetToDefault()
        {
            return ((IGTHasDefaults<IGTCedSystemEnvs>)cedSystemEnvAspect).SetToDefault();
        }
    }
}
