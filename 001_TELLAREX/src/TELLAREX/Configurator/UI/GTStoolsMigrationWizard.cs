/*
 * Drives a three-step wizard that moves an existing installation folder into a new environment
 * folder under the view model's CadPoolPath. Navigation follows the same pattern in each
 * direction: validate, recolour the icon being left, move the inner wizard, highlight the new step
 * and load migrate_page{n}.html. MigrateNow runs a fixed sequence inside a progress dialog. It
 * copies and cleans files, deploys software from the install depot for the chosen version and
 * adapts the folder layout. It then migrates the database, makes the chosen database the sut.db,
 * removes leftovers and reports the result on the UI thread.
 */
using MahApps.Metro.IconPacks;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.ServiceProcess;
using GARDENOR.Shared.Messages;
using Shared.Messages;
using MahApps.Metro.Controls.Dialogs;
using TELLAREX.UI.Wizard;
using System.IO;
using Shared.Threading;
using Shared.Util;
using Shared.Messages.Impl;
using Shared.i18n;
using System.Windows.Controls;
using Shared.Extensions;
using System.Windows.Media.Effects;
using TELLAREX.Worker;
using TELLAREX.ViewModel.Controls;
using System.Reflection;
using Shared.Const;
using MahApps.Metro.Controls;

namespace TELLAREX.Configurator.UI
{
    /// <summary>
    /// Interaktionslogik für GTStoolsMigrationWizard.xaml
    /// </summary>
    public partial class GTStoolsMigrationWizard : GTAbstractWizardPage
    {
        /// <summary>
        /// Folder names that, combined with the target directory, give
        /// targetDir/configuration/database, where the migrated database files are handled.
        /// </summary>
        private const string Configuration = "configuration";
        private const string Database = "database";

        private PackIconBase[] _steps;
        /// <summary>
        /// Step 3 starts Valid and Validate never changes it; only steps 1 and 2 are checked.
        /// </summary>
        private GTStepStatus[] _stepsStati;
        private int _step;

        public GTStoolsMigrationWizard()
        {
            this.InitializeComponent();
            this.InitParent(this.HelpBrowser);
            GTMessenger.Register<GTAskUserMessage>(this, SetWebBrowser);
            GTMessenger.Register<GTShowFlyout>(this, this.ShowHideBrowser);
            _step = 0;
            // The inner wizard's own buttons stay hidden because this page moves it through its
            // own Back/Next/Finished buttons, and every step change hides them again.
            StoolsMigratorWizard.HideControlButtons();

            _steps = new PackIconBase[]
            {
                Step1,
                Step2,
                Step3,
            };

            _stepsStati = new GTStepStatus[]
            {
                GTStepStatus.Invalid,
                GTStepStatus.Invalid,
                GTStepStatus.Valid
            };

            (this.DataContext as GTStoolsMigrationWizardViewModel)?.FetchData();
            BackButton.IsEnabled = false;
            FinishedButton.IsEnabled = false;
            GTMessenger.Register<GTOpenProgressDialogMessage>(this, HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this, ShowBrowser);
            Navigate("migrate_page1.html");
            if (DataContext is GTStoolsMigrationWizardViewModel svm2)
                svm2.IsStoolsFolder = true;
        }

        private void Back(object sender, RoutedEventArgs e)
        {
            Validate();
            FinishedButton.IsEnabled = false;
            // Going back from step 1 lands on the first step, so Back is disabled there; Finished
            // is always disabled because we are leaving the last step.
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

            // The icon being left turns gray if its step validated and opaque red if not; after
            // the move, the new current icon gets the highlight brush.
            _steps[_step].Foreground = _stepsStati[_step] == GTStepStatus.Valid ? FindResource("MahApps.Brushes.Gray4") as Brush : new SolidColorBrush(Color.FromArgb(255, 255, 0, 26));
            StoolsMigratorWizard.GoBack();
            _step--;
            _steps[_step].Foreground = FindResource("MahApps.Brushes.Highlight") as Brush;
            StoolsMigratorWizard.HideControlButtons();
            NavigateOnStep();
        }

        private static void CheckUpdateToNewLayout(string targetDir, string selectedVersion)
        {
            long currentVersion;
            try
            {
                // If the selected version text cannot be converted, the running application's
                // assembly version is used instead.
                currentVersion = GTVersionUtil.VersionToLong(selectedVersion.Trim());
            }
            catch
            {
                currentVersion = GTVersionUtil.VersionToLong(typeof(App).Assembly.GetName().Version.ToString());
            }

            GTFileWorker.CreateNewFolders(targetDir);

            if (currentVersion >= GTVersionUtil.VersionToLong("6.0.1.0"))
                return;
            GTFileWorker.CreateNewFolders(targetDir);
            GTFileWorker.MoveFilesToNewFolder(targetDir);
        }

        private void Migrate(object sender, RoutedEventArgs e)
        {
            try
            {
                // If querying the status throws, for example when no such service exists, the
                // catch below migrates straight away.
                var sc = new ServiceController("SUT_SVC");
                if (sc.Status == ServiceControllerStatus.Running)
                    GTMessenger.Send(
                        new GTAskUserMessage("Dialog_Stools_Still_Running",
                            "Dialog_Stools_Still_Running_Is_Local",
                            MessageDialogStyle.AffirmativeAndNegative, new Action<MessageDialogResult>(ret =>
                            {
                                // An affirmative answer only shows a dialog asking to stop the
                                // service and does not migrate; a negative answer migrates now.
                                if (ret == MessageDialogResult.Affirmative)
                                {
                                    GTMessenger.Send(
                                        new GTAskUserMessage("Dialog_Stools_Still_Running",
                                            "Dialog_Stools_Stop_Service",
                                            MessageDialogStyle.Affirmative)
                                    );
                                }
                                else
                                    MigrateNow();
                            }), GTAskUserMessage.YesNoDialogSettings));
                else
                    MigrateNow();
            }
            catch
            {
                MigrateNow();
            }
        }

        private void MigrateNow()
        {
            object dtx = DataContext;
            if (!(dtx is GTStoolsMigrationWizardViewModel model))
                return;
            // The target is CadPoolPath joined with the trimmed environment name, e.g. "D:\pool"
            // and "Prod " give "D:\pool\Prod".
            string targetDir = Path.Combine(model.CadPoolPath, EnvName.Text.Trim());
            string selectedVersion = (string)InstalledVersionsBox.SelectedItem;
            var selectedDb = StoolsDb.Text;
            // Looks up the install folder for the selected version; Validate already did this same
            // lookup before Finished could be enabled.
            string sourceRootDir = Path.Combine(model.InstallDepot, model.AviInstallationsDict[selectedVersion]);
            GTMessenger.Send(
                new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade,
                    GTLangUtil.GetTranslation("Dialog_Migrate_Stools"), () =>
                    {
                        try
                        {
                            // The order matters: files are copied into the target, then edited and
                            // cleaned, then new software is deployed from the depot. The extra
                            // cleanup and deployment under the TkUpdate flag happen only when it
                            // is set.
                            GTFileWorker.CopyStoolsFiles(model.StoolsPath, targetDir);

                            GTFileWorker.AddGtLicServerToGtfcMainCfg(targetDir);
                            GTFileWorker.CleanStools(targetDir);
                            GTFileWorker.RenameBatchFiles(targetDir);
                            if (model.TkUpdate)
                            { 
                                GTFileWorker.CleanGtfc(targetDir);
                                GTFileWorker.DeployGtfc(targetDir, sourceRootDir);
                            }
                            GTFileWorker.CleanSoftware(targetDir);
                            GTFileWorker.DeployNewSoftware(targetDir, sourceRootDir);
                            GTFileWorker.CreateGardenorDirs(targetDir);
                            GTFileWorker.CopyGardenorHelpFiles(targetDir, sourceRootDir);
                            // The layout is adapted after all files are in place and before the
                            // database migration.
                            CheckUpdateToNewLayout(targetDir, selectedVersion);
                            GTDbWorker.MigrateStoolsDb(targetDir, selectedDb, model);
                            // For any database other than sut.abs (case-insensitive), the
                            // converted file is copied over sut.db, and the name is cut at the
                            // first dot: "my.plant.abs" gives "my.db". A failure of the delete
                            // that follows is ignored.
                            if (!"sut.abs".Equals(selectedDb, StringComparison.OrdinalIgnoreCase))
                            {
                                File.Copy(Path.Combine(targetDir, Configuration, Database, selectedDb.Split('.')[0] + ".db"), Path.Combine(targetDir, Configuration, Database, "sut.db"), true);
                                try
                                {
                                    File.Delete(Path.Combine(targetDir, Configuration, Database, $"{selectedDb}.db"));
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                // Removes every *.abs.bak backup and then the originally selected
                                // file; the first failure ends these deletes silently and the
                                // migration still counts as successful.
                                foreach (string gtDbFile in Directory.EnumerateFiles(Path.Combine(targetDir, Configuration, Database), "*.abs.bak"))
                                {
                                    File.Delete(gtDbFile);
                                }
                                File.Delete(Path.Combine(targetDir, Configuration, Database, selectedDb));
                            }
                            catch
                            {
                            }
                            GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(
                                                    new GTAskUserMessage("Dialog_Migration_Succ",
                                                        "Dialog_Migration_Succ_Info", null, EnvName.Text.Split('|')[0].Trim(),
                                                        MessageDialogStyle.Affirmative,
                                                        new Action<MessageDialogResult>(_ => BackToHome()))));
                        }
                        catch (Exception ex)
                        {
                            // Any exception skips the remaining steps; files already copied or
                            // deployed stay in the target folder.
                            GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(
                                                    new GTAskUserMessage("Dialog_Migration_Succ_Error",
                                                        "Global_Empty", null, ex.Message,
                                                        MessageDialogStyle.Affirmative,
                                                        new Action<MessageDialogResult>(_ => BackToHome()))));
                        }
                    }));
        }

        private void NavigateOnStep()
        {
            // Maps the index to a page, e.g. _step 2 gives migrate_page3.html.
            int navPage = _step + 1;
            Navigate($"migrate_page{navPage}.html");
        }

        private void Next(object sender, RoutedEventArgs e)
        {
            Validate();
            _steps[_step].Foreground = _stepsStati[_step] == GTStepStatus.Valid ? FindResource("MahApps.Brushes.Gray4") as Brush : new SolidColorBrush(Color.FromArgb(255, 255, 0, 26));
            StoolsMigratorWizard.GoForward();
            // There is no bound check here; _step stays inside _steps only because Next is
            // disabled on the last step.
            _step++;
            _steps[_step].Foreground = FindResource("MahApps.Brushes.Highlight") as Brush;

            if (_step < _steps.Length - 1)
            {
                BackButton.IsEnabled = true;
                NextButton.IsEnabled = true;
            }
            else
            {
                BackButton.IsEnabled = true;
                NextButton.IsEnabled = false;
                // Finished is enabled only on the last step, and only when no step is Invalid.
                FinishedButton.IsEnabled = !_stepsStati.Contains(GTStepStatus.Invalid);
            }
            NavigateOnStep();
            StoolsMigratorWizard.HideControlButtons();
        }

        private void Validate()
        {
            object dtx = DataContext;
            if (!(dtx is GTStoolsMigrationWizardViewModel model))
                return;

            try
            {
                // Step 1 needs a path in the view model and a selected database; any exception
                // while reading them marks the step Invalid.
                _stepsStati[0] = !model.StoolsPath.IsEmpty() &&
                                 !((string) StoolsDb.SelectedItem).IsEmpty()
                    ? GTStepStatus.Valid
                    : GTStepStatus.Invalid;
            }
            catch
            {
                _stepsStati[0] = GTStepStatus.Invalid;
            }

            try
            {
                // A missing version selection becomes "", so the check below falls through to
                // Invalid.
                string u = (string) InstalledVersionsBox.SelectedItem ?? "";
                // An empty environment name makes step 2 Invalid, and the early return skips the
                // folder checks.
                if (EnvName.Text.IsEmpty())
                {
                    _stepsStati[1] = GTStepStatus.Invalid;
                    return;
                }

                if (!model.InstallDepot.IsEmpty() && !u.IsEmpty())
                {
                    // Despite its name, isValid is true when the depot folder or the selected
                    // version's folder is missing, and true is stored as Invalid.
                    bool isValid = !Directory.Exists(model.InstallDepot);

                    // A version missing from AviInstallationsDict throws, and the catch marks step
                    // 2 Invalid.
                    isValid |= !Directory.Exists(Path.Combine(model.InstallDepot, model.AviInstallationsDict[u]));

                    _stepsStati[1] = isValid ? GTStepStatus.Invalid : GTStepStatus.Valid;
                }
                else
                {
                    // Reached when the install depot path or the selected version is empty.
                    _stepsStati[1] = GTStepStatus.Invalid;
                }
            }
            catch
            {
                _stepsStati[1] = GTStepStatus.Invalid;
            }
        }
    }
}
