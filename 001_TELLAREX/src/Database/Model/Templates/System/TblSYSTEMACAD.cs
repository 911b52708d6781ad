using Shared.Enums.SUT;


namespace Database.Model.Templates.System
{
    /// <summary>
    /// AUTOCAD database design for system environment settings.
    /// </summary>
    public class TblSYSTEMACAD : IGTIsSystemEnv, IGTHasSystemEnv
    {
        /*---------------------------------------------------------------------------------*/
        /// <summary>
        /// Default duration for a licene borrow.
        /// </summary>
        public int? DefaultLicBorrowDuration
        {
            get;
            set;
        }
    
        /// <summary>
        /// Primary key of this database entity.
        /// </summary>
        public long Id
        {
            get;
            set;
        }
    
        /// <summary>
        /// Max allowed duration for a licene borrow.
        /// </summary>
        public int? MaxLicBorrowDuration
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
        /*---------------------------------------------------------------------------------*/
        /// <summary>
        /// Set all properties to the default values defined in the database context onModelCreating() method.
        /// </summary>
        public void SetToDefault()
        {
            // The defaults differ from the initializers: a new object holds Inherit, while a reset
            // holds explicit Yes or No values.
            Data = string.Empty;
            // Borrow durations are nullable; the reset gives 4 and 14, and an object that is never
            // reset keeps null for both.
            DefaultLicBorrowDuration = 4;
            EnableStopBatches = GTYesNo.No;
            FilterLang = GTYesNo.Yes;
            // -1 marks an entry that has not been saved yet, for both the key and the link to the
            // system environment.
            Id = -1L;
            InstallDir = string.Empty;
            MaxLicBorrowDuration = 14;
            StartupFolder = string.Empty;
            SyncBeforeProjectStart = GTYesNo.No;
            // SystemEnvId is unique per system environment, so it has to be set to a real key
            // before the entry is saved.
            SystemEnvId = -1L;
            UserConfigDir = string.Empty;
        }
        /*---------------------------------------------------------------------------------*/
        /// <summary>
        /// AUTOCAD data
        /// </summary>
        public string Data { get; set; } = string.Empty;

        /// <summary>
        /// Enable StopBatches for STOP database model.
        /// </summary>
        public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Flag to set the lang for AUTOCAD users.
        /// </summary>
        public GTYesNo FilterLang { get; set; } = GTYesNo.Inherit;

        /// <summary>
        /// Installation directory for Autodesk AUTOCAD.
        /// </summary>
        public string InstallDir { get; set; } = string.Empty;

        /// <summary>
        /// Installation directory for standard users AUTOCAD configuration file.
        /// </summary>
        public string UserConfigDir { get; set; } = string.Empty;

        /// <summary>
        /// Directory for AUTOCAD Startup Script file(s).
        /// </summary>
        public string StartupFolder { get; set; } = string.Empty;

        /// <summary>
        /// Run FileServerSynch daemon before AUTOCAD STOP process starts.
        /// </summary>
        public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;
        /*---------------------------------------------------------------------------------*/
    }
}
