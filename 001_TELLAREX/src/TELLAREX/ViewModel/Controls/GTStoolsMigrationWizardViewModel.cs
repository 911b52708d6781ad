/*
 * View model for the migration wizard. It gathers server settings and a source folder, and lists
 * the .abs database files found there. Setting StoolsPath always re-lists the databases into
 * StoolsAviDbs, whether the value comes from the folder picker, from FetchData's registry lookup
 * or from a direct assignment. The constructor derives CadPoolPath from the install depot.
 * FetchData resets the lists, update flags and license server before reading the source folder
 * from the registry.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Shared;
using Shared.Extensions;
using Shared.Util;

namespace TELLAREX.ViewModel.Controls
{
    public class GTStoolsMigrationWizardViewModel : GTGenericServerViewModel
    {
        private bool _allAllowed;
        private bool _autostart = true;
        private bool _freeWareToolsUpdate;
        /// <summary>
        /// Chooses where databases are looked for: in configuration/database below StoolsPath when
        /// true, or in StoolsPath itself when false.
        /// </summary>
        private bool _isStoolsFolder;
        private bool _migrationVisibility;
        private bool _prjAccessMigration;
        private string _selectedEnv;
        private bool _starterUpdate;
        private List<string> _stoolsAviDbs;
        private string _stoolsPath;
        private bool _tkUpdate;
        private bool _toolsUpdate;

        public GTStoolsMigrationWizardViewModel(bool isStoolsFolder = true)
        {
            AllAllowed = true;
            _isStoolsFolder = isStoolsFolder;
            try
            {
                // CadPoolPath is the caddepot folder next to the install depot. Any failure, such
                // as a depot path without a parent, leaves it empty.
                CadPoolPath = Path.Combine(Directory.GetParent(GTAppUtil.GetInstallDepot()).FullName, "caddepot");
            }
            catch
            {
                CadPoolPath = string.Empty;
            }
        }

        public bool AllAllowed
        {
            get { return _allAllowed; }
            set { SetProperty(ref _allAllowed, value); }
        }

        public bool Autostart
        {
            get { return _autostart; }
            set { SetProperty(ref _autostart, value); }
        }

        public bool FreeWareToolsUpdate
        {
            get { return _freeWareToolsUpdate; }
            set { SetProperty(ref _freeWareToolsUpdate, value); }
        }

        public bool IsStoolsFolder
        {
            get { return _isStoolsFolder; }
            set { SetProperty(ref _isStoolsFolder, value); }
        }

        public bool MigrationVisibility
        {
            get { return _migrationVisibility; }
            set
            {
                // Showing the migration section also ticks PrjAccessMigration, and hiding it
                // unticks it. This happens only on a real change, so repeated assignments keep a
                // later manual choice.
                if (!SetProperty(ref _migrationVisibility, value))
                {
                    return;
                }

                PrjAccessMigration = value;
            }
        }

        public bool PrjAccessMigration
        {
            get { return _prjAccessMigration; }
            set { SetProperty(ref _prjAccessMigration, value); }
        }

        public bool StarterUpdate
        {
            get { return _starterUpdate; }
            set { SetProperty(ref _starterUpdate, value); }
        }

        public List<string> StoolsAviDbs
        {
            get { return _stoolsAviDbs; }
            set { SetProperty(ref _stoolsAviDbs, value); }
        }

        public string StoolsPath
        {
            get { return _stoolsPath; }
            set
            {
                // ListStoolsDbs runs even when the value is unchanged, so reassigning the same
                // path refreshes the list.
                SetProperty(ref _stoolsPath, value);
                ListStoolsDbs(value);
            }
        }

        public bool TkUpdate
        {
            get { return _tkUpdate; }
            set { SetProperty(ref _tkUpdate, value); }
        }

        public bool ToolsUpdate
        {
            get { return _toolsUpdate; }
            set { SetProperty(ref _toolsUpdate, value); }
        }

        protected override void ChangeSetting(string propertyName)
        {
        }

        protected override void OpenFileDialog(string s)
        {
            string targetDir = OpenFolderDialog(GTAppUtil.GetProjectsFolder("parametric"));

            if (targetDir == null)
            {
                return;
            }

            if (s == "Install")
            {
                InstallDepot = targetDir;
            }
            else if (s == "Stools")
            {
                StoolsPath = targetDir;
            }
            else
            {
                CadPoolPath = targetDir;
            }
        }

        public void FetchData(string stools = null)
        {
            string rootDir = FetchBaseData(false);
            StoolsAviDbs = new List<string>();
            AviInstallations = new List<string>();
            AviInstallationsDict = new Dictionary<string, string>();
            AviVersions = new List<string>();
            InstallDepot = GTAppUtil.GetInstallDepot();
            // Reads the configured license server, with a fixed default when none is stored.
            LicenseServer = GTGlobals.Config.Get(LicServerConst, "7766@localhost");
            // Cleared first so the database list is reset before the registry lookup.
            StoolsPath = string.Empty;
            TkUpdate = true;
            StarterUpdate = true;
            ToolsUpdate = true;

            try
            {
                // Registry.GetValue returns null when the key is absent, which leaves the database
                // list empty. A value that is not a string throws on the cast, and the catch then
                // returns before the installdepot override below.
                StoolsPath = (string)Registry.GetValue(
                    "HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Startup TOOLS 20xx",
                    "INSTDIR", null);
            }
            catch
            {
                return;
            }

            // A root-level installdepot folder, when present, replaces the depot taken from
            // GTAppUtil above.
            if (!rootDir.IsEmpty() && Directory.Exists(Path.Combine(rootDir, "installdepot")))
            {
                InstallDepot = Path.Combine(rootDir, "installdepot");
            }
        }

        private void ListStoolsDbs(string rootDir)
        {
            // The existing list is replaced with a new empty one so the change is announced.
            StoolsAviDbs = new List<string>();

            if (string.IsNullOrEmpty(rootDir))
            {
                return;
            }

            // For example, rootDir "D:\st" with _isStoolsFolder true searches
            // "D:\st\configuration\database". A missing folder leaves the empty list.
            string dbDir = _isStoolsFolder ? Path.Combine(rootDir, "configuration", "database") : rootDir;
            if (!Directory.Exists(dbDir))
            {
                return;
            }

            List<string> dbs = new List<string>();
            foreach (string file in Directory.GetFiles(dbDir, "*.abs", SearchOption.TopDirectoryOnly))
            {
                dbs.Add(Path.GetFileName(file));
            }

            // Assigned once after the scan, so bindings see the complete list in a single change.
            StoolsAviDbs = dbs;
        }
    }
}
