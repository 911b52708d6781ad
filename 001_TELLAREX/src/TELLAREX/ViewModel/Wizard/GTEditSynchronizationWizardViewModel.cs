/*
 * Wizard view model for editing one environment's synchronization and license-server settings. The
 * inherited environment list is filtered by the product version of each environment's
 * GARDENOR.exe. FetchSynchronization passes the whole view model to GTDbWorker to load the
 * settings, reads telemetry, and unlocks the form; any failure locks the form and asks the user to
 * restart as administrator. SaveSyncAndLicServer sends the view model back to GTDbWorker for the
 * same environment directory.
 */
using Shared.ViewModel;
using Microsoft.EntityFrameworkCore;
using Shared.Enums.SUT;
using Shared.Extensions;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Util;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TELLAREX.Worker;

namespace TELLAREX.ViewModel.Wizard
{
    public class GTEditSynchronizationWizardViewModel:GTGenericServerViewModel
    {
        private GTYesNo _active;

        public GTYesNo Active {
            get { return _active;}
            set { SetProperty(ref _active, value);}
        }

        private GTYesNo _autostart;

        public GTYesNo Autostart {
            get { return _autostart;}
            set { SetProperty(ref _autostart, value);}
        }

        private GTYesNo _checksumCheck;

        public GTYesNo ChecksumCheck {
            get { return _checksumCheck;}
            set { SetProperty(ref _checksumCheck, value);}
        }

        private bool _isEnabled;

        public bool IsEnabled {
         get { return _isEnabled;}
         set { SetProperty(ref _isEnabled, value);}
        }

        private bool _isReadOnly;

        public bool IsReadOnly {
            get { return _isReadOnly;}
            set { SetProperty(ref _isReadOnly, value);}
        }

        private GTYesNo _licenseServerActive;

        public GTYesNo LicenseServerActive {
            get { return _licenseServerActive;}
            set { SetProperty(ref _licenseServerActive, value);}
        }

        private GTYesNo _serverActive;

        public GTYesNo ServerActive {
            get { return _serverActive;}
            set { SetProperty(ref _serverActive, value);}
        }

        private string _startWithWindows;

        public string StartWithWindows {
            get { return _startWithWindows;}
            set { SetProperty(ref _startWithWindows, value);}
        }

        private string? _syncTime;

        public string? SyncTime {
            get { return _syncTime;}
            set { SetProperty(ref _syncTime, value);}
        }

        private int _syncType;

        public int SyncType {
            get { return _syncType;}
            set { SetProperty(ref _syncType, value);}
        }

        private string? _txtComment;

        public string? TxtComment {
            // Reads are cut to 50 characters, but the field keeps the full text. Example: after a
            // 60-character entry, every reader of the property sees only the first 50.
            get { if (_txtComment != null && _txtComment.Length > 50)
                    return _txtComment.Substring(0, 50);
                    return _txtComment;}
            set { SetProperty(ref _txtComment, value);}
        }

        protected override void ListAviEnvs(string path)
        {
            // The base call fills the list from path first; the result is then replaced by a
            // filtered copy.
            base.ListAviEnvs(path);
            // Keeps only environments whose GARDENOR.exe product version is at least 11.0.0.0.
            AviCadPoolEnvs = AviCadPoolEnvs.Where(x=>CheckMinimumVersion(x,path)).ToList();
        }

        protected override void OpenFileDialog(string s)
        {
            string? path = OpenFolderDialog(CadPoolPath);
            if (path == null) return;
            CadPoolPath = path;
        }

        public void FetchData()
        {
            FetchBaseData(true);
        }

        public void FetchSynchronization(string currentInstallation)
        {
          // An empty selection returns at once and leaves the previous values and lock state in
          // place.
          if (currentInstallation.IsEmpty()) return;
            try
            {
                // Example: "Env1 | Version 11" under CadPoolPath C:\Pool gives C:\Pool\Env1.
                var targetDir = Path.Combine(CadPoolPath,currentInstallation.Split('|')[0].Trim());
                GTDbWorker.GetSyncAndLicServer(targetDir,this);
                TelemetryActive = GTDbWorker.GetTelemetry(targetDir);
                // Success unlocks editing, clearing any lock left by an earlier failed fetch.
                IsReadOnly = false;
                IsEnabled = true;
            }
            catch (Exception e)
            {
                // Every exception is handled the same way, whatever its cause: the user gets the
                // database-in-use prompt naming the environment.
                string env = currentInstallation.Split('|')[0].Trim();
                GTMessenger.Send(new GTAskUserMessage("Dialog_Database_inUse","Tellarex_Please_Start_As_Admin", env, string.Empty));
                // The form is then locked so the partly loaded values cannot be edited.
                IsReadOnly = true;
                IsEnabled = false;
            }
        }

        public void SaveSyncAndLicServer(string currentInstallation)
        {
            // This needs the same currentInstallation string used for the fetch to write to the
            // same directory.
            GTDbWorker.SaveSyncAndLicServer(Path.Combine(CadPoolPath,currentInstallation.Split('|')[0].Trim()),this);
        }

        /// <summary>
        /// Reads path\name\software\GARDENOR.exe, e.g. path\Env1\software\GARDENOR.exe. Any exception, such
        /// as a missing file or an unparsable version, returns false, so that environment is hidden
        /// instead of the listing failing.
        /// </summary>
        private bool CheckMinimumVersion(string env, string path)
        {
            try
            {
                string name = env.Split('|')[0].Trim();
                var version = FileVersionInfo.GetVersionInfo(Path.Combine(path,name,"software","GARDENOR.exe")).ProductVersion;
                return  version.VersionToLong() >= "11.0.0.0".VersionToLong();
            }
            catch 
            {
                return false;
            }
        } 
    }
}
