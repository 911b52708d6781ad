/*
 * Lets the user pick data-package folders from an installation's parametric data directory and add
 * them to the current environment's pool folder, together with the projects that use them. OnLoad
 * builds the package list from the installation folder and any existing install report. Checking
 * packages fires the selection handler, which reloads the embedded projects control for each
 * checked package and gives each checked package after the first a name that does not clash. OnDo
 * creates the folders, writes the install report, repoints each matching project at its package's
 * new name, and then hands the projects to the embedded control. In every method, the environment
 * name is the part of CurrentEnv before the first '|', trimmed.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using TELLAREX.ViewModel.Controls;
using TELLAREX.ViewModel.Controls.Impl;
using TELLAREX.Worker;
using NLog;
using Shared.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;

namespace TELLAREX.UI.Control
{
    /// <summary>
    /// Interaction logic for GTDataPackageComponentUi.xaml
    /// </summary>
    public partial class GTDataPackageComponentUi : System.Windows.Controls.UserControl, IGTAddComponent
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(GTDataPackageComponentUi).ToString());
        /// <summary>
        /// Holds the package being renamed inside CheckSuggestedName so that ValidateSuggestedName
        /// leaves it out of its clash count; after the loop it still points at the last renamed
        /// item.
        /// </summary>
        private GTSelectedDataItem? _renamedItem;
        public GTValidationList<GTSelectedDataItem> AllDataFolder { get; set; }
        public GTValidationList<GTSelectedProjectItem> AllProjectsFolder { get; set; }
        public GTDataPackageComponentUi()
        {
            InitializeComponent();
            AllDataFolder = new GTValidationList<GTSelectedDataItem>();
            AllProjectsFolder = new GTValidationList<GTSelectedProjectItem>();
            ProjectsControl.IsDataDirColumnVisible = false;
        }

        public bool ComponentSelected()
        {
            // False on an empty list; true as soon as one package is checked.
            return AllDataFolder.Exists(x => x.IsChecked);
        }
        
        public bool ExistsComponent()
        {
            return AllDataFolder.Any();
        }

        public void OnDo()
        {
            var context = Ioc.Default.GetService<GTAddComponentViewModel>();
            if (context == null) return;

            // For example, a CurrentEnv of "prod | main" gives CadPoolPath joined with "prod".
            var targetDir = Path.Combine(context.CadPoolPath, context.CurrentEnv.Split('|')[0].Trim());
            var selectedItems = AllDataFolder.Where(x => x.IsChecked).ToList();

            // Each logged name is TargetName, or SuggestedName when TargetName is null or empty.
            Logger.Info("Add following datapackages to {0}: {1}", targetDir,
                string.Join(',', selectedItems.Select(x => (x?.TargetName?.IsEmpty() ?? true) ? x.SuggestedName : x?.TargetName ?? "")));

            // Folders are created first, then the report is written, and only then are the
            // projects updated.
            GTFileWorker.CreateDataDirs(selectedItems, targetDir);

            StartReportWriter(targetDir, selectedItems);

            // A project whose DataDir equals a selected package's original folder name is given
            // that package's new name, so ProjectsControl.OnDo sees the renamed directories;
            // projects of unselected packages keep their DataDir.
            foreach (var prj in AllProjectsFolder)
            {
                var x = selectedItems.Find(x => x.DisplayName == prj.DataDir);
                if (x != null)
                    prj.DataDir = (x.TargetName.IsEmpty()) ? x.SuggestedName : x.TargetName;
            }

            ProjectsControl.OnDo(AllProjectsFolder);
        }

        public void OnLoad()
        {
            var context = Ioc.Default.GetService<GTAddComponentViewModel>();
            if (context == null) return;
            // Without an environment or a version, nothing is loaded and both lists keep their
            // previous contents.
            if (context.CurrentEnv.IsEmpty() || context.SelectedVersion.IsEmpty()) return;

            var avDir = Path.Combine(context.InstallDepot, context.AviInstallationsDict[context.SelectedVersion]);
            var targetDir = (context.CadPoolPath.IsEmpty() ||
                                context.CurrentEnv.IsEmpty()) ? null
                                : Path.Combine(context.CadPoolPath, context.CurrentEnv.Split('|')[0].Trim());

            // An empty CadPoolPath arrives here as null and stops the load with
            // ArgumentNullException.
            if (targetDir == null)
                throw new ArgumentNullException(nameof(targetDir));

            var envName = context.CurrentEnv.Split('|')[0].Trim();
            var dataDir = Path.Combine(avDir, "parametric", "data");
            var reportPath = Path.Combine(targetDir, "serveronly", "reports", "installreport.txt");
            // A missing report gives an empty array, and the same lines are passed to each item.
            var reportText = File.Exists(reportPath) ? File.ReadAllLines(reportPath) : [];
            
            // Each top-level subfolder of the installation's parametric\data becomes one item, and
            // ExistingDataFolder runs once per item; without that folder the list is empty.
            AllDataFolder = (Directory.Exists(dataDir)) ? new GTValidationList<GTSelectedDataItem>
                (
                    Directory.GetDirectories(dataDir, "*", SearchOption.TopDirectoryOnly)
                    .Select(x => new GTSelectedDataItem(Path.GetFileName(x), envName, x, ExistingDataFolder(targetDir), reportText)).ToList()
                ) : new GTValidationList<GTSelectedDataItem>(0);

            try
            {
                // Sorts on the number after "sut_creo", so "sut_creo10" comes after "sut_creo9"
                // rather than before it as a string sort would put it.
                DataPackageList.ItemsSource = AllDataFolder.OrderBy(x => int.Parse(x.DisplayName.Replace("sut_creo", "")));
            }
            catch
            {
                //datapackage folder names dont need to be named sut_creoX => cant be sorted to int
                DataPackageList.ItemsSource = AllDataFolder;
            }

            // The projects panel starts hidden unless a package is already checked.
            if (!ComponentSelected()) ProjectsControl.Visibility = System.Windows.Visibility.Collapsed;
        }

        public bool Validate()
        {
            // Valid only when neither the package list nor the project list reports errors.
            return !AllDataFolder.HasErrors() && !AllProjectsFolder.HasErrors();
        }
        private void CheckSuggestedName()
        {   //nothing to do if only one is selected or all are deselected
            if (AllDataFolder.Count(x => x.IsChecked) <= 1) return;

            var context = Ioc.Default.GetService<GTAddComponentViewModel>();
            if (context == null) return;

            var targetDir = (context.CadPoolPath.IsEmpty() ||
                                context.CurrentEnv.IsEmpty()) ? null
                                : Path.Combine(context.CadPoolPath, context.CurrentEnv.Split('|')[0].Trim());

            if (targetDir == null)
                throw new ArgumentNullException(nameof(targetDir));

            var existingFolders = ExistingDataFolder(targetDir);
            var envName = context.CurrentEnv.Split('|')[0].Trim();

            // Skip(1) leaves the first checked package's name as it is; later ones are renamed in
            // list order, so a name given earlier in this loop already counts as taken for the
            // ones after it.
            foreach (var item in AllDataFolder.Where(x => x.IsChecked).Skip(1))
            {
                _renamedItem = item;
                item.SuggestedName = SetSuggestedName(envName, item.DisplayName, existingFolders);
            }
        }

        #region events
        private void DataPackage_SelectionChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // When the last check is removed, the panel is hidden and AllProjectsFolder keeps its
            // old items.
            if (!ComponentSelected())
            {
                ProjectsControl.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }

            // Rebuilt from scratch on every change, so projects of packages that were just
            // unchecked drop out.
            AllProjectsFolder.Clear();

            foreach (var item in AllDataFolder.Where(x => x.IsChecked))
            {
                var tmpList = ProjectsControl.OnLoad(item.DisplayName);
                AllProjectsFolder.AddRange(tmpList);
            }

            if (AllProjectsFolder.Any())
            {
                try
                {
                    // Same numeric ordering as the package list, here by each project's DataDir.
                    ProjectsControl.AllProjectFolder = new System.Collections.ObjectModel.ObservableCollection<GTSelectedProjectItem>(AllProjectsFolder.OrderBy(x => int.Parse(x.DataDir.Replace("sut_creo", ""))));
                }
                catch
                {
                    //datadir names dont need to be named sut_creoX => cant be sorted to int
                    ProjectsControl.AllProjectFolder = new System.Collections.ObjectModel.ObservableCollection<GTSelectedProjectItem>(AllProjectsFolder);
                }

                ProjectsControl.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                ProjectsControl.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Renaming runs on every change, after the project list is rebuilt.
            CheckSuggestedName();
        }
        
        private void DataPackageList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row selection is cleared at once; which packages are chosen depends only on
            // IsChecked.
            DataPackageList.UnselectAllCells();
        }
        #endregion

        #region helper
        /// <summary>
        /// Returns the names of the top-level folders already in the target's parametric\data, or
        /// an empty list when targetDir is empty or that folder does not exist.
        /// </summary>
        private static List<string> ExistingDataFolder(string targetDir)
        {
            var existingDataDir = Path.Combine(targetDir, "parametric", "data");

            return (!targetDir.IsEmpty() && Directory.Exists(existingDataDir))
                ? Directory.GetDirectories(existingDataDir, "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName).ToList()!
                : [];
        }
        /// <summary>
        /// An environment name that contains "_c" is used unchanged; otherwise the last '_' segment
        /// of the package name is appended, with "creo" shortened to "c" and every "p" removed. For
        /// example, "prod" and "sut_creo10" give "prod_c10".
        /// </summary>
        private string SetSuggestedName(string envName, string currentName, List<string> existingFolders)
        {   //like sut_creo8 --> env_c8
            string name = envName;
            
            if (!name.Contains("_c"))
            {
                var lastPart = currentName.Split('_')[^1];
                name = envName + "_" + lastPart.Replace("creo", "c").Replace("p", "");
            }

            return ValidateSuggestedName(name, existingFolders) ? name : SetSuggestedNameWithCounter(name, existingFolders);
        }
        private string SetSuggestedNameWithCounter(string name, List<string> existingFolders)
        {
            var newName = name;
            var counter = 1;
            // For example, if "prod_c10" and "prod_c10_1" are both taken, the result is
            // "prod_c10_2"; the loop stops at the first free name.
            while (!ValidateSuggestedName(newName, existingFolders))
            {   //env_c8_1
                newName = $"{name}_{counter}";
                counter++;
            }
            return newName;
        }
        private void StartReportWriter(string targetDir, List<GTSelectedDataItem> selectedItems)
        {
            // Pairs each original folder name with its new name, using the same
            // TargetName-else-SuggestedName rule as OnDo.
            List<(string Oldname, string Newname)> reportItems = [];

            foreach (var x in selectedItems)
            {
                var newName = (x.TargetName.IsEmpty()) ? x.SuggestedName : x.TargetName;
                reportItems.Add((x.DisplayName, newName));
            }
            
            GTInstallReportWriter.WriteInstallReport(targetDir, "Creo Parametric", "data package", reportItems);
        }
        /// <summary>
        /// A name is also invalid if a folder of that name already exists in the target; the check
        /// is case-sensitive.
        /// </summary>
        private bool ValidateSuggestedName(string name, List<string> existingFolders)
        {
            // The count leaves out the item being renamed, so any other checked package using the
            // name makes it invalid.
            return !existingFolders.Contains(name) &&
                AllDataFolder.Where(x => x.IsChecked).Count(x => x != _renamedItem && (x.SuggestedName == name || x.TargetName == name)) == 0;
        }
        #endregion
    }
}
