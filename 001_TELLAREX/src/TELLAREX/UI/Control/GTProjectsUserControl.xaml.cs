/*
 * Lets the user pick Creo Parametric projects from an installation and create them inside the
 * current environment's CAD pool directory. OnLoad builds the GTSelectedProjectItem list from the
 * installation's project folders. It filters them by a version taken from a data directory name
 * and gives each item the existing target folders, the data folder choices and the install report
 * lines. As projects are checked, Project_SelectionChanged recomputes unique suggested names for
 * every checked project after the first. OnDo then copies project files, creates directories and
 * databases, copies images and writes the install report, in that order.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.DependencyInjection;
using TELLAREX.ViewModel.Controls;
using TELLAREX.ViewModel.Controls.Impl;
using TELLAREX.Worker;
using NLog;
using Shared.Extensions;

namespace TELLAREX.UI.Control
{
    /// <summary>
    /// Interaction logic for GTProjectsUserControl.xaml.
    /// </summary>
    public partial class GTProjectsUserControl
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(GTProjectsUserControl).ToString());
        /// <summary>
        /// Bound list of project items shown in the grid; Project_SelectionChanged and
        /// ValidateSuggestedName read its checked entries.
        /// </summary>
        public static readonly DependencyProperty AllProjectFolderProperty = DependencyProperty.Register(
                "AllProjectFolder", typeof(ObservableCollection<GTSelectedProjectItem>), typeof(GTProjectsUserControl), new FrameworkPropertyMetadata());

        public static readonly DependencyProperty IsDataDirColumnVisibleProperty = DependencyProperty.Register(
                "IsDataDirColumnVisible", typeof(bool), typeof(GTProjectsUserControl), new FrameworkPropertyMetadata());

        /// <summary>
        /// Relative path under both the installation and the target environment directory where
        /// project folders live.
        /// </summary>
        private static readonly string ProjectPath = System.IO.Path.Combine("parametric", "configuration", "projects");

        public ObservableCollection<GTSelectedProjectItem> AllProjectFolder
        {
            get => (ObservableCollection<GTSelectedProjectItem>)this.GetValue(AllProjectFolderProperty);
            set => this.SetValue(AllProjectFolderProperty, value);
        }

        public bool IsDataDirColumnVisible
        {
            get => (bool)this.GetValue(IsDataDirColumnVisibleProperty);
            // Besides storing the value, toggles the DataDirColumn: Visible when true, Collapsed
            // when false; skipped while the column does not exist yet.
            set
            {
                this.SetValue(IsDataDirColumnVisibleProperty, value);

                if (this.DataDirColumn != null)
                {
                    this.DataDirColumn.Visibility = this.IsDataDirColumnVisible ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        public GTProjectsUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does nothing if GTAddComponentViewModel is not registered; only items with IsChecked set
        /// are created.
        /// </summary>
        public void OnDo(GTValidationList<GTSelectedProjectItem> allProjects)
        {
            if (Ioc.Default.GetService<GTAddComponentViewModel>() is not { } baseModel)
            {
                return;
            }

            // The environment name is the text before the first '|' of CurrentEnv, trimmed, e.g.
            // "ENV1 | test" gives "ENV1", so the target is CadPoolPath\ENV1.
            var targetDir = Path.Combine(baseModel.CadPoolPath, baseModel.CurrentEnv.Split('|')[0].Trim());
            var installationDir = System.IO.Path.Combine(baseModel.InstallDepot, baseModel.AviInstallationsDict[baseModel.SelectedVersion]);
            var selectedPrjs = allProjects.Where(x => x.IsChecked)
                                          .ToList();

            // Logs TargetName for each project, falling back to SuggestedName when TargetName is
            // empty, the same rule StartReportWriter uses.
            Logger.Info("Create projects {0}", string.Join(',', selectedPrjs.Select(x => x?.TargetName.IsEmpty() ?? false ? x?.SuggestedName : x?.TargetName)));

            // Copy and directory creation run before CreateProjects so the project folders exist
            // when the databases are created.
            GTFileWorker.CopyFilesFromFolder(System.IO.Path.Combine(targetDir, ProjectPath), System.IO.Path.Combine(installationDir, ProjectPath), "_");
            GTFileWorker.CreateProjectDirs(selectedPrjs, targetDir);
            CreateProjects(targetDir, selectedPrjs);

            // 3 Images copy
            var imagePathList = new List<string>();

            foreach (var selectedPrj in selectedPrjs)
            {
                // Only image files whose path contains "creo" followed by the project's Version
                // minus 5 are collected, e.g. Version 12 selects files containing "creo7".
                var creoVersion = selectedPrj.Version - 5;

                imagePathList.AddRange(Directory.GetFiles(System.IO.Path.Combine(installationDir, "configuration", "_Images")).Where(x => x.Contains($"creo{creoVersion}")));
            }

            GTFileWorker.CopyGivenFiles(targetDir, installationDir, imagePathList);

            // The report is written last, after all files and databases have been created.
            this.StartReportWriter(targetDir, selectedPrjs);
        }

        /// <summary>
        /// Returns an empty list when the view model is missing, when the environment or version is
        /// unset, or when dataDir has no '_' separator; throws when CadPoolPath is empty.
        /// </summary>
        public GTValidationList<GTSelectedProjectItem> OnLoad(string? dataDir)
        {
            var projects = new GTValidationList<GTSelectedProjectItem>();

            if (Ioc.Default.GetService<GTAddComponentViewModel>() is not { } baseModel)
            {
                return projects;
            }

            if (baseModel.CurrentEnv.IsEmpty() || baseModel.SelectedVersion.IsEmpty())
            {
                return projects;
            }

            var installationDir = System.IO.Path.Combine(baseModel.InstallDepot, baseModel.AviInstallationsDict[baseModel.SelectedVersion]);
            var targetDir = baseModel.CadPoolPath.IsEmpty() || baseModel.CurrentEnv.IsEmpty() ? null : System.IO.Path.Combine(baseModel.CadPoolPath, baseModel.CurrentEnv.Split('|')[0].Trim());

            if (targetDir == null)
            {
                throw new ArgumentNullException(nameof(targetDir));
            }

            // The data folder choices always start with an empty entry, followed by the folders
            // found or the given dataDir.
            var allDataFolder = new List<string>(1) { string.Empty };
            string version = "";

            if (dataDir.IsEmpty())
            {
                var dataPath = Path.Combine(targetDir, "parametric", "data");

                if (Directory.Exists(dataPath))
                {
                    allDataFolder.AddRange(Directory.GetDirectories(dataPath, "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName));
                }
            }
            else
            {
                allDataFolder.Add(dataDir);

                // For a dataDir like "data_c7", the version is the second part, "c7", and only
                // project folders whose names contain it are listed.
                var parts = dataDir.Split('_');

                if (parts.Length < 2)
                {
                    return projects;
                }

                // When dataDir is empty, version stays empty, and string.Contains with an empty
                // string matches every folder name.
                version = parts[1];
            }

            var projectsPath = System.IO.Path.Combine(installationDir, ProjectPath);

            var envName = baseModel.CurrentEnv.Split('|')[0].Trim();

            string reportPath = Path.Combine(targetDir, "serveronly", "reports", "installreport.txt");
            // The install report is read once and passed to every item; a missing file gives an
            // empty array.
            string[] reportText = File.Exists(reportPath) ? File.ReadAllLines(reportPath) : Array.Empty<string>();

            if (Directory.Exists(projectsPath))
            {
                // Every top-level project folder except "_Images" becomes one item, keyed by its
                // folder name and full path.
                projects.AddRange(Directory.GetDirectories(projectsPath, "*", SearchOption.TopDirectoryOnly)
                    .Where(x => Path.GetFileName(x) != "_Images" && Path.GetFileName(x).Contains(version))
                    .Select(x => new GTSelectedProjectItem(Path.GetFileName(x), envName, x, ExistingProjectFolders(targetDir), allDataFolder, reportText))
                    .ToList());
            }

            return projects;
        }

        private static void CreateProjects(string targetDir, IEnumerable<GTSelectedProjectItem> selectedPrjs)
        {
            foreach (GTSelectedProjectItem? project in selectedPrjs)
            {
                if (Path.GetFileName(project.FullPath) != null)
                {
                    GTDbWorker.CreateParametric(project, targetDir);
                }
            }
        }

        /// <summary>
        /// Returns the names of the project folders already in the target environment, without
        /// "_Images"; it returns an empty list when the target or its project path is missing.
        /// </summary>
        private static List<string> ExistingProjectFolders(string targetDir)
        {
            var projPath = System.IO.Path.Combine(targetDir, ProjectPath);

            if (targetDir.IsEmpty() || !Directory.Exists(projPath))
            {
                return new List<string>();
            }

            return Directory.GetDirectories(projPath, "*", SearchOption.TopDirectoryOnly)
                .Select(Path.GetFileName)
                .Where(x => x != "_Images")
                .ToList();
        }

        /// <summary>
        /// Runs only when at least two projects are checked; the first checked project keeps its
        /// name and each later one gets a fresh suggestion.
        /// </summary>
        private void Project_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (this.AllProjectFolder.Count(x => x.IsChecked) <= 1)
            {
                return;
            }

            if (Ioc.Default.GetService<GTAddComponentViewModel>() is not { } baseModel)
            {
                return;
            }

            var targetDir = baseModel.CadPoolPath.IsEmpty() || baseModel.CurrentEnv.IsEmpty() ? null : System.IO.Path.Combine(baseModel.CadPoolPath, baseModel.CurrentEnv.Split('|')[0].Trim());

            if (targetDir == null)
            {
                throw new ArgumentNullException(nameof(targetDir));
            }

            var existingFolders = ExistingProjectFolders(targetDir);
            var envName = baseModel.CurrentEnv.Split('|')[0].Trim();

            foreach (GTSelectedProjectItem? prj in this.AllProjectFolder.Where(x => x.IsChecked).Skip(1))
            {
                // Projects whose names contain "_wt_" get the base name "<env>_wt" instead of
                // "<env>".
                var name = prj.ProjectName.Contains("_wt_") ? $"{envName}_wt" : envName;

                // The old suggestion is cleared before computing a new one, so it does not count
                // against the result.
                prj.SuggestedName = string.Empty;
                prj.SuggestedName = SetSuggestedName(name, prj.ProjectName, existingFolders);
            }
        }

        /// <summary>
        /// Clears the grid's cell selection on every change, so no row stays highlighted; checking
        /// is done through IsChecked.
        /// </summary>
        private void ProjectList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.ProjectList.UnselectAllCells();
        }

        private string SetSuggestedName(string envName, string currentName, List<string> existingFolders)
        {
            var suggestedName = envName;

            // Some Surfacecore and 3DCompass distributed projects have a different naming pattern. They do not contain versions. Additionally, their first
            // part is different too. E.g. consider the following names: FlightDeckControls, FlightDeckControls_c11, Modern_c14. Therefore, we only try to
            // add a suffix if the name does not contain _c anywhere.
            if (!suggestedName.Contains("_c"))
            {
                // The last '_' part of the project name becomes the suffix, e.g. "Proj_creo7p"
                // gives "creo7p", which becomes "c7", so the result is "ENV_c7".
                var nameParts = currentName.Split('_');
                var version = nameParts[^1];
                suggestedName = envName + "_" + version.Replace("creo", "c").Replace("p", "");

                if (this.ValidateSuggestedName(suggestedName, existingFolders))
                {
                    return suggestedName;
                }
            }

            // Reached when the versioned name is taken or skipped; a counter is then appended.
            return this.SetSuggestedNameWithCounter(suggestedName, existingFolders);
        }

        /// <summary>
        /// Tries the plain name first, then "&lt;name&gt;_1", "&lt;name&gt;_2" and so on until
        /// ValidateSuggestedName accepts one.
        /// </summary>
        private string SetSuggestedNameWithCounter(string name, List<string> existingFolders)
        {
            var suggestedName = name;
            int i = 1;

            while (!this.ValidateSuggestedName(suggestedName, existingFolders))
            {
                suggestedName = $"{name}_{i}";
                i++;
            }

            return suggestedName;
        }

        // Logging is not required
        private void StartReportWriter(string targetDir, List<GTSelectedProjectItem> selectedItems)
        {
            var projectInfos = new List<(string OriginalName, string NewName)>();
            foreach (var project in selectedItems)
            {
                // Records each project's original folder name with TargetName, or SuggestedName
                // when TargetName is empty.
                var nameToRecord = project.TargetName.IsEmpty() ? project.SuggestedName : project.TargetName;
                projectInfos.Add((project.ProjectName, nameToRecord));
            }

            GTInstallReportWriter.WriteInstallReport(targetDir, "Creo Parametric", "project", projectInfos);
        }

        private bool ValidateSuggestedName(string name, List<string> existingFolders)
        {
            // The project being renamed has its suggestion cleared first, so any checked project
            // already holding the name means a clash.
            return !existingFolders.Contains(name) && this.AllProjectFolder.Where(x => x.IsChecked).Count(x => x.SuggestedName == name || x.TargetName == name) == 0;
        }
    }
}
