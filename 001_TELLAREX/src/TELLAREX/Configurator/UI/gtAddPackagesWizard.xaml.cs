/*
 * A four-step wizard adds components to an existing environment under the CAD pool path: project
 * folders, data folders and toolkit app folders, taken from one installed version in the install
 * depot. The constructor registers messenger handlers, sets up the step icons and their statuses,
 * fetches view-model data and opens the first help page. Next and Back move _step, recolor the
 * icons from _stepsStati (which Validate recomputes) and load the matching help page. LoadFolder
 * fills the view model's selectable lists from the source installation. Modify builds the
 * directory and file lists and copies them inside the progress dialog action, reporting success or
 * failure through GTAskUserMessage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using Shared.Messages.Impl;
using Shared.Threading;
using GARDENOR.Shared.Messages;
using TELLAREX.ViewModel.Controls;
using TELLAREX.ViewModel.Controls.Impl;
using TELLAREX.Worker;
using MahApps.Metro.Controls.Dialogs;
using MahApps.Metro.IconPacks;
using NLog;
using Shared.Const;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages;
using Shared.Navigation;
using Shared.Util;
using Binding = System.Windows.Data.Binding;
using Brush = System.Windows.Media.Brush;
using Color = System.Windows.Media.Color;
using ComboBox = System.Windows.Controls.ComboBox;
using TextBox = System.Windows.Controls.TextBox;

namespace TELLAREX.Configurator.UI
{
    /// <summary>
    /// Interaction logic for GTAddPackagesWizard.xaml
    /// </summary>
    public partial class GTAddPackagesWizard
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Path segment combined under the source root and the target directory to reach the
        /// configuration folder.
        /// </summary>
        private const string Configuration = "configuration";

        /// <summary>
        /// Path segment for the projects folder below the configuration folder.
        /// </summary>
        private const string Projects = "projects";

        /// <summary>
        /// Step indicator icons; the index matches _step and _stepsStati, so all three must keep
        /// four entries in the same order.
        /// </summary>
        private readonly PackIconBase[] _steps;

        /// <summary>
        /// Validation status per step. Validate writes index 0 for environment and version, 1 for
        /// projects, 2 for data and 3 for toolkit apps.
        /// </summary>
        private readonly TELLAREX.UI.Wizard.GTStepStatus[] _stepsStati;

        /// <summary>
        /// Zero-based current step; the help page number is always _step + 1.
        /// </summary>
        private int _step;

        public GTAddPackagesWizard()
        {
            InitializeComponent();
            InitParent(HelpBrowser);

            // Subscribes to the shared frame's Navigated event; the finalizer removes this handler
            // again.
            GTNavigation.Frame.NavigationService.Navigated += NavigationService_LoadCompleted;
            GTMessenger.Register<GTAskUserMessage>(this, SetWebBrowser);
            GTMessenger.Register<GTShowFlyout>(this, ShowHideBrowser);
            GTMessenger.Register<GTOpenProgressDialogMessage>(this, HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this, ShowBrowser);

            _step = 0;
            StoolsMigratorWizard.HideControlButtons();

            _steps = new PackIconBase[]
                     {
                         Step1,
                         Step2,
                         Step3,
                         Step4
                     };

            // Step 0 starts Invalid, so Finish stays disabled until Validate finds an environment
            // name and an existing version folder. The other steps change only when Validate runs.
            _stepsStati = new[]
                          {
                              TELLAREX.UI.Wizard.GTStepStatus.Invalid,
                              TELLAREX.UI.Wizard.GTStepStatus.Valid,
                              TELLAREX.UI.Wizard.GTStepStatus.Valid,
                              TELLAREX.UI.Wizard.GTStepStatus.Valid
                          };

            // Data is fetched only when the DataContext is a GTAddComponentViewModel; with any
            // other DataContext nothing is loaded here.
            if (DataContext is GTAddComponentViewModel m) m.FetchData(null);
            BackButton.IsEnabled = false;
            FinishedButton.IsEnabled = false;

            // Loads the help page for step 0, the same page NavigateOnStep would pick for _step 0.
            Navigate("modify_page1.html");
        }

        private void Back(object sender, RoutedEventArgs e)
        {
            // Validation runs before recoloring, so the icon of the step being left shows its
            // current status.
            Validate();
            FinishedButton.IsEnabled = false;

            // When moving back to step 0, Back is disabled. Finish is always disabled because the
            // wizard is no longer on the last step.
            if (_step - 1 == 0)
            {
                BackButton.IsEnabled = false;
                NextButton.IsEnabled = true;
            }
            else
            {
                BackButton.IsEnabled = true;
                NextButton.IsEnabled = true;
            }

            // The step being left turns gray when valid and a fixed red when invalid. There is no
            // lower bound check; Back is disabled on step 0 and that is the only guard.
            _steps[_step].Foreground = _stepsStati[_step] == TELLAREX.UI.Wizard.GTStepStatus.Valid ? FindResource("MahApps.Brushes.Gray4") as Brush : new SolidColorBrush(Color.FromArgb(255, 255, 0, 26));
            // The host wizard moves back before _step is decremented, and the newly current icon
            // is then highlighted.
            StoolsMigratorWizard.GoBack();
            _step--;
            _steps[_step].Foreground = FindResource("MahApps.Brushes.Highlight") as Brush;

            StoolsMigratorWizard.HideControlButtons();

            NavigateOnStep();
        }

        /// <summary>
        /// Parses the chosen version. If it cannot be parsed, the running application's assembly
        /// version is used instead.
        /// </summary>
        private static void CheckUpdateToNewLayout(string targetDir, string selectedVersion)
        {
            long version;
            try
            {
                version = GTVersionUtil.VersionToLong(selectedVersion.Trim());
            }
            catch
            {
                version = GTVersionUtil.VersionToLong(typeof(App).Assembly.GetName().Version.ToString());
            }

            GTFileWorker.CreateNewFolders(targetDir);
            if (version > GTVersionUtil.VersionToLong(@"6.0.0.0"))
            {
                GTFileWorker.CreateNewFolders(targetDir);
                GTFileWorker.MoveFilesToNewFolder(targetDir);
            }
        }

        /// <summary>
        /// Nothing is created when no CAD system is selected, because cadVersion is then "".
        /// </summary>
        private static void CreateProjects(string targetDir, IEnumerable<GTSelectedProjectItem> selectedPrjs, string cadVersion, string dataDir)
        {
            if (cadVersion.IsEmpty()) return;

            foreach (var s in selectedPrjs)
            {
                var prjFilename = Path.GetFileName(s.FullPath);
                if (prjFilename == null) continue;
                // The project type is picked from the last character of the folder name,
                // case-sensitively: "x_p" goes to CreateParametric, "x_d" to Direct, "x_s" to
                // Simulate and "x_l" to Layout. Any other ending, including an uppercase letter,
                // is skipped.
                if (prjFilename.EndsWith("p"))
                    GTDbWorker.CreateParametric(s, dataDir, targetDir);
                else if (prjFilename.EndsWith("d"))
                    GTDbWorker.CreateDirect(s, dataDir, targetDir);
                else if (prjFilename.EndsWith("s"))
                    GTDbWorker.CreateSimulate(s, dataDir, targetDir);
                else if (prjFilename.EndsWith("l"))
                    GTDbWorker.CreateLayout(s, dataDir, targetDir);
            }
        }

        /// <summary>
        /// Returns the names of the immediate subfolders of targetDir/data, or an empty list when
        /// targetDir is empty or that folder does not exist.
        /// </summary>
        private static List<string> ExistingDataFolder(string targetDir)
        {
            string dataDir = Path.Combine(targetDir, "data");
            if (!targetDir.IsEmpty() && Directory.Exists(dataDir))
                return Directory.GetDirectories(dataDir, "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName).ToList();
            return new List<string>();
        }

        /// <summary>
        /// Returns the names of the immediate subfolders of targetDir/apps. The list is empty when
        /// targetDir is empty or apps is missing.
        /// </summary>
        private static List<string> ExistingTkFolder(string targetDir)
        {
            if (targetDir.IsEmpty())
            {
                return new List<string>();
            }

            var appsDir = Path.Combine(targetDir, "apps");
            if (!Directory.Exists(appsDir))
            {
                return new List<string>();
            }

            return Directory.GetDirectories(appsDir, "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName).ToList();
        }

        /// <summary>
        /// Fills the view model's project, data and toolkit lists for the selected version. It
        /// returns early unless a view model, an environment and a version are all set.
        /// </summary>
        private void LoadFolder(object sender, object e)
        {
            try
            {
                if (!(DataContext is GTAddComponentViewModel vm)) return;
                if (vm.CurrentEnv.IsEmpty()) return;
                if (!(InstalledVersionsBox.SelectedItem is string selectedVersion)) return;
                // The selected ComboBoxItem's Name serves as the CAD filter; with nothing selected
                // it is "", and the folder patterns below then match everything.
                var cadVersion = (CadSystem.SelectedValue as ComboBoxItem)?.Name ?? "";
                var sourceRootDir = Path.Combine(vm.InstallDepot, vm.AviInstallationsDict[selectedVersion]);
                // Environment entries look like "name | …", so Split('|')[0] takes the name.
                // targetDir is null when the pool path or environment is empty.
                var targetDir = !vm.CadPoolPath.IsEmpty() && !vm.CurrentEnv.IsEmpty() ? Path.Combine(vm.CadPoolPath, vm.CurrentEnv.Split('|')[0].Trim()) : null;

                var dataDir = Path.Combine(sourceRootDir, "data");
                var prjDir = Path.Combine(sourceRootDir, Configuration, Projects);
                var tkDir = Path.Combine(sourceRootDir, "apps");
                // Data folder names must end with the CAD filter. Each item receives the data
                // folder names already present in the target.
                vm.AllDataFolder = Directory.Exists(dataDir)
                    ? new GTValidationList<GTSelectedDataItem>(Directory.GetDirectories(dataDir, "*" + cadVersion, SearchOption.TopDirectoryOnly).Select(x => new GTSelectedDataItem(Path.GetFileName(x), vm.CurrentEnv.Split('|')[0].Trim(), x, ExistingDataFolder(targetDir), [])).ToList())
                    : new GTValidationList<GTSelectedDataItem>(0);
                // Project folder names must contain the CAD filter, and "_Images" is excluded.
                // Each item receives the existing project names and data folders of the target.
                vm.AllProjectsFolder = Directory.Exists(prjDir)
                    ? new GTValidationList<GTSelectedProjectItem>(Directory
                        .GetDirectories(prjDir, "*" + cadVersion + "*", SearchOption.TopDirectoryOnly)
                        .Where(x => Path.GetFileName(x) != "_Images").Select(
                            x => new GTSelectedProjectItem(Path.GetFileName(x), vm.CurrentEnv.Split('|')[0].Trim(), x,
                                GTDbWorker.GetExistingProjectNames(targetDir), ExistingDataFolder(targetDir), []))
                        .ToList())
                    : new GTValidationList<GTSelectedProjectItem>(0);
                // Toolkit folders are not filtered by CAD system; SearchTkName adds their display
                // names.
                var dirstk = Directory.Exists(tkDir) ? Directory.GetDirectories(tkDir, "*", SearchOption.TopDirectoryOnly).ToList() : new List<string>(0);
                vm.AllTkFolder = SearchTkName(dirstk, targetDir);
                Validate();
            }
            catch (Exception exception)
            {
                // Any failure is logged and shown as an admin-permission prompt, and confirming it
                // returns to the home page.
                Logger.Error(exception);
                GTMessenger.Send(new GTAskUserMessage("Tellarex_Needs_Admin_Permissions", "Tellarex_Please_Start_As_Admin",
                    MessageDialogStyle.Affirmative, _ => BackToHome(), GTAskUserMessage.OkCancelDialogSettings));
            }
        }

        private void Modify(object sender, RoutedEventArgs e)
        {
            if (!(DataContext is GTAddComponentViewModel vm)) return;
            // The target is built from the EnvName text, not from vm.CurrentEnv, again keeping
            // only the part before '|'.
            var targetDir = Path.Combine(vm.CadPoolPath, EnvName.Text.Split('|')[0].Trim());

            var selectedPrjs = vm.AllProjectsFolder.Where(x => x.IsChecked).ToList();
            var selectedData = vm.AllDataFolder.Where(x => x.IsChecked).ToList();
            var selectedApps = vm.AllTkFolder.Where(x => x.IsChecked).ToList();
            var cadVersion = (CadSystem.SelectedValue as ComboBoxItem)?.Name ?? "";
            var selectedVersion = (string)InstalledVersionsBox.SelectedItem;
            var sourceRootDir = Path.Combine(vm.InstallDepot, vm.AviInstallationsDict[selectedVersion]);
            // All copying happens inside the action passed to the progress dialog message. Results
            // are posted back through CheckBeginInvokeOnUI.
            GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("Tellarex_Add_Components"), "",
                () =>
                {
                    #region Build Content-List

                    var copyContents = new List<string>();
                    var copyFiles = new List<string>();

                    // copyContents gets every nested subdirectory of each selected app, then the
                    // app folders themselves.
                    var appsFolderFullPath = new List<string>(selectedApps.Select(x => x.FullPath));
                    foreach (var s in appsFolderFullPath)
                    {
                        copyContents.AddRange(Directory.GetDirectories(s, "*", SearchOption.AllDirectories));
                    }

                    copyContents.AddRange(selectedApps.Select(x => x.FullPath));
                    // The apps "gtfc" and "ui", compared case-insensitively, also need their start
                    // .pro file and protk .dat file. gtfc also brings its full gt_resource_folder
                    // tree.
                    foreach (var p in selectedApps.Select(x => Path.GetFileName(x.FullPath)))
                    {
                        if (string.Equals(p, "gtfc", StringComparison.OrdinalIgnoreCase))
                        {
                            copyFiles.Add(Path.Combine(sourceRootDir, Configuration, Projects, "_config_sut_de_start_gtfc.pro"));
                            copyFiles.Add(Path.Combine(sourceRootDir, Configuration, "application", "protk_gtfc.dat"));

                            // add gtfc gt_resource_folder
                            copyContents.Add(Path.Combine(sourceRootDir, Configuration, "gt_resource_folder"));
                            copyContents.AddRange(Directory.GetDirectories(Path.Combine(sourceRootDir, Configuration, "gt_resource_folder"), "*.*", SearchOption.AllDirectories));
                        }
                        else if (string.Equals(p, "ui", StringComparison.OrdinalIgnoreCase))
                        {
                            copyFiles.Add(Path.Combine(sourceRootDir, Configuration, Projects, "_config_sut_de_start_gtUi.pro"));
                            copyFiles.Add(Path.Combine(sourceRootDir, Configuration, "application", "protk_uiFile.dat"));
                        }
                    }

                    // Adds every file in projects/_Images whose path contains the CAD filter. With
                    // an empty filter, every file matches.
                    copyFiles.AddRange(Directory.GetFiles(Path.Combine(sourceRootDir, Configuration, Projects, "_Images")).Where(x => x.Contains(cadVersion)));

                    #endregion Build Content-List

                    try
                    {
                        // Copy the selected contents into the environment
                        GTFileWorker.CreateNewStage(targetDir, sourceRootDir, copyContents, copyFiles);

                        // Copy Projectsreports
                        GTFileWorker.CopyFilesFromFolder(Path.Combine(targetDir, Configuration, Projects), Path.Combine(sourceRootDir, Configuration, Projects), "_");

                        // Copy Data or Parameters if selected
                        GTSelectedDataItem singleData = null;
                        // With nothing selected, First throws, so CreateDataDirs is skipped and
                        // singleData stays null. Projects are then created with an empty data
                        // name. Exceptions from CreateDataDirs reach the outer catch, and only
                        // the first selected data folder's name reaches CreateProjects.
                        try
                        {
                            singleData = selectedData.First();
                            GTFileWorker.CreateDataDirs(selectedData, targetDir);
                        }
                        catch when (singleData == null)
                        {
                            // ignored
                        }

                        // Copy Projects if selected
                        GTFileWorker.CreateProjectDirs(selectedPrjs, targetDir);

                        // Create Projects with "current data"
                        CreateProjects(targetDir, selectedPrjs, cadVersion, singleData?.DisplayName ?? string.Empty);

                        // Update Folderstructure to 6.0 if required
                        CheckUpdateToNewLayout(targetDir, selectedVersion);

                        // The success dialog gets the version and the environment name. Confirming
                        // it runs the layout check once more and then returns home.
                        GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(new GTAskUserMessage("Dialog_Create_Environment_Succ", "Dialog_Update_Succ_Msg", null, new object[] { selectedVersion, EnvName.Text.Split('|')[0].Trim() }, MessageDialogStyle.Affirmative, _ =>
                        {
                            CheckUpdateToNewLayout(targetDir, selectedVersion);
                            BackToHome();
                        }, GTAskUserMessage.OkCancelDialogSettings)));
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the copy steps above ends here and is shown in a
                        // failure dialog with the exception attached.
                        GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(new GTAskUserMessage("Dialog_Create_Environment_Failed", "Global_Empty", null, ex, MessageDialogStyle.Affirmative, _ => BackToHome(), GTAskUserMessage.OkCancelDialogSettings)));
                    }
                })
            );
        }

        private void NavigateOnStep()
        {
            // Help pages are numbered from one: _step 2 loads modify_page3.html.
            var step = _step + 1;
            Navigate($"modify_page{step}.html");
        }

        /// <summary>
        /// Runs after each frame navigation. It acts only when ExtraData is set, which is cast to
        /// string, and when the DataContext is a GTStoolsMigrationWizardViewModel.
        /// </summary>
        private void NavigationService_LoadCompleted(object sender, NavigationEventArgs e)
        {
            if (e.ExtraData is null) return;
            if (!(DataContext is GTStoolsMigrationWizardViewModel viewModel)) return;

            var extraData = (string)e.ExtraData;

            // A copy is iterated so entries can be removed from AviCadPoolEnvs without breaking
            // the foreach.
            var temp = new List<string>();
            temp.AddRange(viewModel.AviCadPoolEnvs);

            foreach (var s in temp)
            {
                // Only entries starting with "name | " are kept. With ExtraData "EnvA", "EnvA | 5"
                // is kept and selected, while "EnvAB | 5" is removed. If several entries match,
                // the last one stays selected.
                if (!s.Trim().StartsWith(extraData + " | "))
                    viewModel.AviCadPoolEnvs.Remove(s);
                else
                    EnvName.SelectedItem = s;
            }
        }

        private void Next(object sender, RoutedEventArgs e)
        {
            Validate();
            // Mirrors Back. There is no upper bound check; Next is disabled on the last step and
            // that is the only guard.
            _steps[_step].Foreground = _stepsStati[_step] == TELLAREX.UI.Wizard.GTStepStatus.Valid ? FindResource("MahApps.Brushes.Gray4") as Brush : new SolidColorBrush(Color.FromArgb(255, 255, 0, 26));
            StoolsMigratorWizard.GoForward();
            _step++;
            _steps[_step].Foreground = FindResource("MahApps.Brushes.Highlight") as Brush;

            // On the last step (index 3), Next is disabled. Finish is enabled only when no step
            // status is Invalid at this point.
            if (_step < _steps.Length - 1)
            {
                BackButton.IsEnabled = true;
                NextButton.IsEnabled = true;
            }
            else
            {
                BackButton.IsEnabled = true;
                NextButton.IsEnabled = false;
                FinishedButton.IsEnabled = !_stepsStati.Contains(TELLAREX.UI.Wizard.GTStepStatus.Invalid);
            }

            NavigateOnStep();
            StoolsMigratorWizard.HideControlButtons();
        }

        /// <summary>
        /// Builds the toolkit list, labeling each app folder with the NAME entry of the first
        /// protk*.dat file found anywhere below it. Null paths are skipped.
        /// </summary>
        private static GTValidationList<GTSelectedTkItem> SearchTkName(IReadOnlyCollection<string> appsFolderFullPath, string targetDir)
        {
            var tkNames = new GTValidationList<GTSelectedTkItem>(appsFolderFullPath.Count);
            foreach (var s in appsFolderFullPath)
            {
                if (s == null) continue;
                var item = Path.GetFileName(s);
                try
                {
                    var files = Directory.GetFiles(s, "protk*.dat", SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        // For the line "NAME MyTool", Substring(4) drops "NAME", which gives the
                        // label "folder - MyTool". A file without a NAME line makes First throw.
                        var firstLine = File.ReadAllLines(files[0]).First(x => x.Trim().StartsWith("NAME")).Trim();
                        item += " - " + firstLine.Substring(4).Trim();
                    }

                    tkNames.Add(new GTSelectedTkItem(item, s, ExistingTkFolder(targetDir)));
                }
                catch
                {
                    // After a failure, the folder is added with its plain name. If even that
                    // throws, the folder is left out.
                    try
                    {
                        tkNames.Add(new GTSelectedTkItem(item, s, ExistingTkFolder(targetDir)));
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            return tkNames;
        }

        /// <summary>
        /// Recomputes every step status from the current inputs. If the environment name is empty,
        /// it marks step 0 Invalid and returns before steps 1 to 3 are updated.
        /// </summary>
        private void Validate()
        {
            if (!(DataContext is GTAddComponentViewModel vm)) return;
            try
            {
                var selectedVersion = (string)InstalledVersionsBox.SelectedItem ?? "";
                if (EnvName.Text.IsEmpty())
                {
                    _stepsStati[0] = TELLAREX.UI.Wizard.GTStepStatus.Invalid;
                    return;
                }

                if (!vm.InstallDepot.IsEmpty() && !selectedVersion.IsEmpty())
                {
                    // Step 0 is valid only when the depot and the version's installation folder
                    // both exist. A missing dictionary key lands in the catch and also makes it
                    // Invalid.
                    var x = !Directory.Exists(vm.InstallDepot);
                    x |= !Directory.Exists(Path.Combine(vm.InstallDepot, vm.AviInstallationsDict[selectedVersion]));

                    _stepsStati[0] = x ? TELLAREX.UI.Wizard.GTStepStatus.Invalid : TELLAREX.UI.Wizard.GTStepStatus.Valid;
                }
                else
                    _stepsStati[0] = TELLAREX.UI.Wizard.GTStepStatus.Invalid;
            }
            catch
            {
                _stepsStati[0] = TELLAREX.UI.Wizard.GTStepStatus.Invalid;
            }

            // Steps 1 to 3 simply mirror HasErrors of the matching list in the view model.
            if (vm.AllProjectsFolder.HasErrors()) _stepsStati[1] = TELLAREX.UI.Wizard.GTStepStatus.Invalid;
            else _stepsStati[1] = TELLAREX.UI.Wizard.GTStepStatus.Valid;
            if (vm.AllDataFolder.HasErrors()) _stepsStati[2] = TELLAREX.UI.Wizard.GTStepStatus.Invalid;
            else _stepsStati[2] = TELLAREX.UI.Wizard.GTStepStatus.Valid;
            if (vm.AllTkFolder.HasErrors()) _stepsStati[3] = TELLAREX.UI.Wizard.GTStepStatus.Invalid;
            else _stepsStati[3] = TELLAREX.UI.Wizard.GTStepStatus.Valid;
        }

        ~GTAddPackagesWizard()
        {
            try
            {
                // Finalizers run on the finalizer thread, so the unsubscription is posted to the
                // UI dispatcher, and any error is swallowed.
                GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTNavigation.Frame.NavigationService.Navigated -= NavigationService_LoadCompleted);
            }
            catch
            {
                // ignored
            }
        }
    }
}
