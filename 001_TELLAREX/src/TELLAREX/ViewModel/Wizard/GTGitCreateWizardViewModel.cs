/*
 * Form state for creating a git-backed synchronization for one environment. The bindable
 * properties hold the sync schedule, flags and comment, while the inherited environment list is
 * filtered to installations whose GARDENOR.exe product version is at least 11.0.0.0. FetchData
 * loads the shared base data and then fills in a default git server address on the local machine.
 * No database read or save is performed here.
 */
using Shared.ViewModel;
using Shared.Enums.SUT;
using Shared.Extensions;
using Shared.Util;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace TELLAREX.ViewModel.Wizard
{
    public class GTGitCreateWizardViewModel:GTGenericServerViewModel
    {
        /// <summary>
        /// Backing field for GitServer, which FetchData overwrites with a default.
        /// </summary>
        private string _gitServer;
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


        public string GitServer
        {
            get { return _gitServer; }
            set { SetProperty(ref _gitServer, value); }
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

        private string? _syncCron;

        public string? SyncCron {
            get { return _syncCron;}
            set { SetProperty(ref _syncCron, value);}
        }

        private string? _syncTime;

        public string? SyncTime {
            get { return _syncTime;}
            set { SetProperty(ref _syncTime, value);}
        }

        private string? _syncTimeZone;

        public string? SyncTimeZone {
            get { return _syncTimeZone;}
            set { SetProperty(ref _syncTimeZone, value);}
        }

        private int _syncType;

        public int SyncType {
            get { return _syncType;}
            set { SetProperty(ref _syncType, value);}
        }

        private string? _txtComment;

        public string? TxtComment {
            // Reads return at most 50 characters, but the full text stays in the field, e.g. a
            // 70-character comment reads back as its first 50.
            get { if (_txtComment != null && _txtComment.Length > 50)
                    return _txtComment.Substring(0, 50);
                    return _txtComment;}
            set { SetProperty(ref _txtComment, value);}
        }

        protected override void ListAviEnvs(string path)
        {
            // Filtering runs after the base call has filled the list for path.
            base.ListAviEnvs(path);
            // Keeps only environments whose GARDENOR.exe product version is at least 11.0.0.0.
            AviCadPoolEnvs = AviCadPoolEnvs.Where(x=>CheckMinimumVersion(x,path)).ToList();
        }

        protected override void OpenFileDialog(string s)
        {
            // Cancelling the folder dialog returns null and keeps the current pool folder.
            string? path = OpenFolderDialog(CadPoolPath);
            if (path == null) return;
            CadPoolPath = path;
        }

        public void FetchData()
        {
            FetchBaseData(true);
            GitServer = "http://"+Environment.MachineName+":3000";
        }

        /// <summary>
        /// Reads path\name\software\GARDENOR.exe. Any exception, including a missing file or an
        /// unparsable version, returns false, so that environment is left out of the list.
        /// </summary>
        private bool CheckMinimumVersion(string env, string path)
        {
            try
            {
                // Only the part before '|' names the folder, e.g. "Env1 | Version 11" checks
                // path\Env1\software\GARDENOR.exe.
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
