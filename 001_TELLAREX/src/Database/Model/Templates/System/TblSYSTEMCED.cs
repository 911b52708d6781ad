using Microsoft.Win32;
using Shared.Enums.SUT;

namespace Database.Model.Templates.System
{
    /// <summary>
    /// CREO/Elements Direct database design for system environment settings.
    /// </summary>
    public class TblSYSTEMCED : IGTIsSystemEnv, IGTHasSystemEnv
    {
        /*---------------------------------------------------------------------------------*/
        /// <summary>
        /// Allow CED to interact with the current user session.
        /// </summary>
        public GTYesNo AllowInteraction { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Default duration for a licene borrow.
        /// </summary>
        public int? DefaultLicBorrowDuration
        {
            get;
            set;
        }

        /// <summary>
        /// Remove default settings macro of CED during the STOP process.
        /// </summary>
        public GTYesNo DelDefaultSettings { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Files to be removed by CED during STOP process.
        /// </summary>
        public string DelFiles { get; set; } = string.Empty;

        /// <summary>
        /// Clear CED plot definitions during the STOP process.
        /// </summary>
        public GTYesNo DelPlotDefs { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Remove solidPower directory.
        /// </summary>
        public GTYesNo DelSolidPowerDir { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Deprecated CED feature. Creates a file including the host names which user uses currenly.
        /// </summary>
        public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Save drawing file also as hpgl language in addition to the native CED file format.
        /// </summary>
        public GTYesNo HpglPlotten { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Installation directory for this CED version.
        /// </summary>
        public string InstallDir { get; set; } = string.Empty;

        /// <summary>
        /// Path to a valid Java runtime environment.
        /// </summary>
        public string JavaHome { get; set; } = string.Empty;

        /// <summary>
        /// Select language for this CED version.
        /// </summary>
        public string Lang { get; set; } = string.Empty;

        /// <summary>
        /// Root license server name, which should not be the localhost name. Can be used to set a different SCSRV service as its source.
        /// </summary>
        public string LicenseServer { get; set; } = string.Empty;

        /// <summary>
        /// Max allowed duration for a licene borrow.
        /// </summary>
        public int? MaxLicBorrowDuration { get; set; } = 0;

        /// <summary>
        /// Save plot instruction files. They are processed by the CAD plotter.
        /// </summary>
        public string PlotFile { get; set; } = string.Empty;

        /// <summary>
        /// Set to 'Yes' to show *.psf file.
        /// </summary>
        public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Where to set the .solidPower directory.
        /// </summary>
        /// <remarks>Windows command SET is resolved.</remarks>
        public string SolidPowerParts { get; set; } = string.Empty;

        /// <summary>
        /// Keep drawing lock file (*.lck) for a current running CED version. Useful for linking layouts.
        /// </summary>
        public GTYesNo StoreLayoutFile { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Run FileServerSynch daemon before CED STOP process starts.
        /// </summary>
        public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Time out (s) for an answer of the license server.
        /// </summary>
        public string TimeoutLicServer { get; set; } = string.Empty;

        /// <summary>
        /// Directory for Technical Studio Professional installation.
        /// </summary>
        public string TsProDir { get; set; } = string.Empty;

        /// <summary>
        /// Where do you system web setting files CED_HOME8.xx look for preference set file (.candentUserPref).
        /// </summary>
        /// <remarks>Windows command SET is resolved.</remarks>
        public string UserDir { get; set; } = string.Empty;

        /// <summary>
        /// Set to 'Yes' to activate Pro/TS as additional CAD system.
        /// </summary>
        public GTYesNo UseTsPro { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Installation directory for Web Generated Model of CED. An internet browser is used to render html files for visualization.
        /// </summary>
        public string WgmHome { get; set; } = string.Empty;

        /// <summary>
        /// Installation directory for ConCAD module.
        /// </summary>
        public string WmdtDir { get; set; } = string.Empty;

        /// <summary>
        /// Installation directory for a custom ConCAD module.
        /// </summary>
        public string WmdtDirCustom { get; set; } = string.Empty;

        /// <summary>
        /// Which ConCAD profile to load.
        /// </summary>
        public string WmdtProfile { get; set; } = string.Empty;

        /// <summary>
        /// Where to find CED_HOME81.xx directory.
        /// </summary>
        /// <remarks>Windows command SET is resolved.</remarks>
        public string WorkDir { get; set; } = string.Empty;

        /// <summary>
        /// Clear *.lck and *.cl1 of the model after the STOP process.
        /// </summary>
        public GTYesNo WritePlotDefs { get; set; } = GTYesNo.Inherit;
        /*---------------------------------------------------------------------------------*/
        /// <summary>
        /// Primary key of this database entity.
        /// </summary>
        public long Id
        {
            get;
            set;
        }

        /// <summary>
        /// Related <see cref="Templates.System.TblSYSTEM"/> primary key.
        /// </summary>
        /// <remarks>This key is unique according the database design.</remarks>
        public long SystemEnvId
        {
            get;
            set;
        }

        /// <summary>
        /// Is CED using http call to Pro/TS?
        /// </summary>
        public short UsePdm
        {
            get;
            set;
        }
        /*---------------------------------------------------------------------------------*/
        /// <summary>
        /// Set all properties to the default values defined in the database context onModelCreating() method.
        /// </summary>
        public void SetToDefault()
        {
            // The values mirror the defaults in onModelCreating, so a change here has to be made
            // there as well.
            AllowInteraction = GTYesNo.Yes;
            DefaultLicBorrowDuration = 4;
            DelDefaultSettings = GTYesNo.No;
            DelFiles = string.Empty;
            DelPlotDefs = GTYesNo.Yes;
            DelSolidPowerDir = GTYesNo.Yes;
            GetUsedBy = GTYesNo.No;
            HpglPlotten = GTYesNo.Yes;
            // -1 marks an entry that has not been saved yet.
            Id = -1L;
            InstallDir = string.Empty;
            JavaHome = string.Empty;
            Lang = string.Empty;
            LicenseServer = string.Empty;
            // The initializer starts MaxLicBorrowDuration at 0 and DefaultLicBorrowDuration at
            // null; the reset gives 14 and 4.
            MaxLicBorrowDuration = 14;
            PlotFile = string.Empty;
            ShowLics = GTYesNo.Yes;
            SolidPowerParts = string.Empty;
            StoreLayoutFile = GTYesNo.Yes;
            SyncBeforeProjectStart = GTYesNo.No;
            SystemEnvId = -1L;
            // TimeoutLicServer is held as text, so the reset empties it instead of setting a
            // number.
            TimeoutLicServer = string.Empty;
            TsProDir = string.Empty;
            UserDir = string.Empty;
            // UsePdm is not reset and keeps its current value.
            UseTsPro = GTYesNo.No;
            WgmHome = string.Empty;
            WmdtDir = string.Empty;
            WmdtDirCustom = string.Empty;
            WmdtProfile = string.Empty;
            WorkDir = string.Empty;
            WritePlotDefs = GTYesNo.Yes;
        }
        /*---------------------------------------------------------------------------------*/
    }
}
