using Shared.Enums.SUT;


namespace Database.Model.Templates.System
{
	/// <summary>
	/// Both tables share one shape; the initializers below default most switches to Inherit, while
	/// SetToDefault writes concrete values, so a freshly constructed row and a reset row differ.
	/// </summary>
	public class TblSYSTEMSWX : IGTIsSystemEnv, IGTHasSystemEnv
	{
		public long Id { get; set; }

		public short Lang { get; set; }
		public long SystemEnvId { get; set; }
		public int? TimeoutFlexNetServer { get; set; }

		/// <summary>
		/// Overwrites every persisted field with a fixed baseline, including Id and SystemEnvId set
		/// to -1, so a reset row no longer points at an existing record or environment.
		/// </summary>
		public void SetToDefault()
		{
			CopySldReg = GTYesNo.Yes;
			Data = string.Empty;
			DefaultLicBorrowDuration = string.Empty;
			DelConfigCurrentUser = GTYesNo.Yes;
			EnableStopBatches = GTYesNo.No;
			FilterLang = GTYesNo.Yes;
			GetUsedBy = GTYesNo.No;
			Id = -1;
			InstallDir = string.Empty;
			Lang = 1;
			// The same 14 is the property initializer, so this value survives both construction
			// and reset.
			MaxLicBorrowDuration = 14;
			ShowLics = GTYesNo.Yes;
			StartupFolder = string.Empty;
			SyncBeforeProjectStart = GTYesNo.No;
			SystemEnvId = -1;
			// Zero here, while a new instance leaves the timeout null.
			TimeoutFlexNetServer = 0;
			// The placeholders are stored unexpanded; whatever reads this path must resolve them
			// at run time.
			UserConfigDir = @"%GARDENOR_ROOT_DIR%\userdata\%username%";
			UserConfigSldreg = @"config_user.sldreg";
		}

		#region WinExe && Console

		/// <summary>
		/// Copy SldReg folder to settings folder.
		/// </summary>
		public GTYesNo CopySldReg { get; set; } = GTYesNo.Inherit;

		public string Data { get; set; } = string.Empty;

		public string DefaultLicBorrowDuration { get; set; } = string.Empty;

		/// <summary>
		/// Remove old settings folder (C:\Users\%username%\AppData\Roaming\SOLIDWORKS).
		/// </summary>
		public GTYesNo DelConfigCurrentUser { get; set; } = GTYesNo.Inherit;

		/// <summary>
		/// Terminates i.e. SideBySite.Maintenance.App.exe or SWLM_ConfigurationWizard.exe.
		/// </summary>
		public GTYesNo EnableStopBatches { get; set; } = GTYesNo.Inherit;

		/// <summary>
		/// GTAcadLang can not be used here.
		/// </summary>
		public GTYesNo FilterLang { get; set; } = GTYesNo.Inherit;

		/// <summary>
		/// Error message "Failed to get information about" for debugging.
		/// </summary>
		public GTYesNo GetUsedBy { get; set; } = GTYesNo.Inherit;

		public string InstallDir { get; set; } = string.Empty;

		public int? MaxLicBorrowDuration { get; set; } = 14;

		/// <summary>
		/// Not Show SolidWorks License Manager.
		/// </summary>
		public GTYesNo ShowLics { get; set; } = GTYesNo.Inherit;

		public string StartupFolder { get; set; } = string.Empty;

		/// <summary>
		/// Synchronize program settings (GardenorMessagePanel) between not-used client machines overwriting with project settings.
		/// </summary>
		public GTYesNo SyncBeforeProjectStart { get; set; } = GTYesNo.Inherit;

		/// <summary>
		/// The SldReg folder referenced by "UserConfigSldreg" will be copied if "CopySldReg" is enabled.
		/// </summary>
		public string UserConfigDir { get; set; } = string.Empty;

		/// <summary>
		/// Replacement of "GARDENOR_CONFIG_USER".
		/// Will be copied by to settings folder (i.e. C:\Users\%username%\AppData\Roaming\SOLIDWORKS) if "CopySldReg" is enabled.
		/// </summary>
		public string UserConfigSldreg { get; set; } = string.Empty;

		#endregion WinExe && Console
	}
}
