/*
 * View model for the add-component page. FetchData resets the installation lists and lets the base
 * class gather base data and the root folder. It then points InstallDepot at the root's
 * installdepot folder when that folder exists, picks the first installation as SelectedVersion,
 * and builds one instance of each IGTCadSystemComponent type in this assembly. SelectedCadSystem
 * starts as the component whose Name matches the string given to Find. OpenFileDialog routes a
 * picked folder to InstallDepot or CadPoolPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TELLAREX.ViewModel.Controls.Impl;
using Shared.Extensions;
using Shared.Util;

namespace TELLAREX.ViewModel.Controls
{
    public class GTAddComponentViewModel : GTGenericAdminViewModel
    {
        private GTValidationList<GTSelectedDataItem> _allDataFolder;

        private GTValidationList<GTSelectedProjectItem> _allProjectsFolder;

        private GTValidationList<GTSelectedTkItem> _allTkFolder;

        private List<IGTCadSystemComponent> _cadSystems;

        private IGTCadSystemComponent _selectedCadSystem;

        private string _selectedVersion;


        /// <summary>
        /// The folders the add-packages page (GTAddPackagesWizard) lists; the add-component page's
        /// controls keep their own lists.
        /// </summary>
        public GTValidationList<GTSelectedDataItem> AllDataFolder
        {
            get { return _allDataFolder; }
            set { SetProperty(ref _allDataFolder, value); }
        }

        public GTValidationList<GTSelectedProjectItem> AllProjectsFolder
        {
            get { return _allProjectsFolder; }
            set { SetProperty(ref _allProjectsFolder, value); }
        }

        public GTValidationList<GTSelectedTkItem> AllTkFolder
        {
            get { return _allTkFolder; }
            set { SetProperty(ref _allTkFolder, value); }
        }

        public List<IGTCadSystemComponent> CadSystems
        {
            get { return _cadSystems; }
            set { SetProperty(ref _cadSystems, value); }
        }

        public IGTCadSystemComponent SelectedCadSystem
        {
            get { return _selectedCadSystem; }
            set { SetProperty(ref _selectedCadSystem, value); }
        }

        public string SelectedVersion
        {
            get { return _selectedVersion; }
            set { SetProperty(ref _selectedVersion, value); }
        }

        protected override void DoRestoreValuesOrDefault(bool ignoreLastSettings)
        {
            
        }

        protected override void FetchTelemetry()
        {
        }


        protected override void OpenFileDialog(string s)
        {
            // A cancelled dialog returns null and leaves both paths unchanged. Any key other than
            // "Install" sets CadPoolPath.
            string targetDir = OpenFolderDialog(GTAppUtil.GetProjectsFolder("parametric"));

            if (targetDir == null)
            {
                return;
            }

            if (s == "Install")
            {
                InstallDepot = targetDir;
            }
            else
            {
                CadPoolPath = targetDir;
            }
        }

        public void FetchData(string stools = null)
        {
            AviInstallations = new List<string>();
            AviInstallationsDict = new Dictionary<string, string>();
            AviVersions = new List<string>();

            string rootDir = FetchBaseData(false);

            if (!rootDir.IsEmpty() && Directory.Exists(Path.Combine(rootDir, "installdepot")))
            {
                InstallDepot = Path.Combine(rootDir, "installdepot");
            }

            // The list was emptied above, so this relies on FetchBaseData filling
            // AviInstallations. On an empty list the indexer throws ArgumentOutOfRangeException.
            SelectedVersion = AviInstallations[0];

            // Fetch all IGTCadSystemComponent implementations
            IEnumerable<Type> types = typeof(GTAddComponentViewModel).Assembly.GetTypes()
                .Where(x => x.GetInterfaces().Contains(typeof(IGTCadSystemComponent)));

            // One instance is created per implementing type, and Activator.CreateInstance needs a
            // public parameterless constructor on each. A new CAD system therefore appears here
            // once it implements the interface with such a constructor.
            CadSystems = new List<IGTCadSystemComponent>();
            foreach (var type in types)
            {
                IGTCadSystemComponent instance = (IGTCadSystemComponent)Activator.CreateInstance(type);
                CadSystems.Add((instance));
            }

            // Find returns null when no component has that name.
            SelectedCadSystem = CadSystems.Find(x => x.Name == "Creo Parametric");
        }


    }
}
