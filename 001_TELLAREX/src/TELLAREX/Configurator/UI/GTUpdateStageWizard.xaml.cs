/*
 * A wizard page that updates an existing CAD pool environment from a chosen installation in an
 * install depot, either from the UI or unattended from command-line arguments. Validate decides
 * whether the finish button is enabled, and UpdateSoftware hands the view model to DoUpdate.
 * DoUpdate writes a lock file and runs the whole sequence inside a progress dialog callback. That
 * sequence covers the layout migration, the per-component file updates, the database migration and
 * backup cleanup, and the git commit. Errors lead to ShowUpdateError, which restores backups, and
 * every exit path ends in BackHome, which removes the lock file that DoUpdate created.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.Messaging;
using GARDENOR.Shared.Messages;
using TELLAREX.UI.Wizard;
using TELLAREX.ViewModel.Controls;
using TELLAREX.Worker;
using MahApps.Metro.Controls.Dialogs;
using NLog;
using Shared;
using Shared.Const;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.Util;

namespace TELLAREX.Configurator.UI
{
    /// <summary>
    /// Interaction logic for GTUpdateStageWizard.xaml
    /// </summary>
    public partial class GTUpdateStageWizard : GTAbstractWizardPage
    {
        /// <summary>
        /// File name of the lock marker created under configuration/database of the target
        /// environment for the duration of an update.
        /// </summary>
        private const string LockFile = ".lock";

        /// <summary>
        /// Shared logger, named after the App type's string rather than this page.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger(typeof(App).ToString());

        /// <summary>
        /// Stays null until DoUpdate runs. BackHome can still be called before then because
        /// File.Exists returns false for a null path.
        /// </summary>
        private string _lockFilePath;

        /// <summary>
        /// Starts as Invalid, so the unattended update in the constructor only runs if Validate has
        /// found every input valid.
        /// </summary>
        private GTStepStatus _stepsStati = GTStepStatus.Invalid;

        /// <summary>
        /// Sets up the page and may start an update at once. Command-line values are applied before
        /// Validate so that the validation sees them. With a valid state and the gardenor:do
        /// argument, the update begins without any user action.
        /// </summary>
        public GTUpdateStageWizard()
        {
            InitializeComponent();
            InitParent(HelpBrowser);
            // The messenger handlers keep the help browser in step with dialogs and flyouts shown
            // elsewhere, so it is hidden while a progress dialog is open.
            GTMessenger.Register<GTAskUserMessage>(this, SetWebBrowser);
            GTMessenger.Register<GTShowFlyout>(this, ShowHideBrowser);
            GTMessenger.Register<GTOpenProgressDialogMessage>(this, HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this, ShowBrowser);

            StoolsMigratorWizard.HideControlButtons();
            (DataContext as GTStoolsMigrationWizardViewModel)?.FetchData(null);
            SetFromCommandArgs();
            Validate(null, null);
            NavigateOnStep();

            //We are directly updating on startup
            if (_stepsStati == GTStepStatus.Valid && GTGlobals.CmdArgs.ContainsKey("gardenor:do"))
            {
                UpdateSoftware(null, null);
            }
        }

        /// <summary>
        /// Button handler that abandons the wizard, going through BackHome so that a leftover lock
        /// file is removed.
        /// </summary>
        protected void Cancel(object sender, RoutedEventArgs e)
        {
            BackHome();
        }

        /// <summary>
        /// Common exit path for success, failure, cancel and unattended shutdown. Failing to delete
        /// the lock file is only logged at debug level, so navigation home always happens.
        /// </summary>
        private void BackHome()
        {
            try
            {
                if (File.Exists(_lockFilePath))
                {
                    File.Delete(_lockFilePath);
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(ex);
            }

            BackToHome();
        }

        /// <summary>
        /// Replaces each top-level folder under the source freeware tools directory with its copy
        /// in the target. Files lying directly in the source freeware root are not enumerated. The
        /// method does nothing unless FreeWareToolsUpdate is set.
        /// </summary>
        private void CheckAndDoUpdateFreeWareTools(GTStoolsMigrationWizardViewModel model, string targetDir, string sourceRootDir)
        {
            if (!model.FreeWareToolsUpdate)
            {
                return;
            }

            Logger.Info("Update freeware tools");

            var targetFw = GTFileWorker.GetFreeWareToolsDir(targetDir);
            var sourceFw = GTFileWorker.GetFreeWareToolsDir(sourceRootDir);
            //we must replace, if any file or folder has been removed
            foreach (var dir in Directory.EnumerateDirectories(sourceFw))
            {
                // The target path is built by text replacement of the source root with the target
                // root. Every occurrence of the source root string inside the path is replaced.
                var tmpTarget = dir.Replace(sourceFw, targetFw);
                // A leftover "_old" folder from an earlier run is removed first, so the Backup
                // call on the next step does not run into it.
                if (Directory.Exists(tmpTarget + "_old"))
                {
                    GTFileWorker.DeleteDirectory(tmpTarget + "_old", true, 0);
                }

                if (Directory.Exists(tmpTarget))
                {
                    GTFileWorker.Backup(tmpTarget);
                }

                GTFileWorker.CopyFreeWareTool(dir, tmpTarget);
                // After the copy, the "_old" folder is removed again for every tool except a
                // folder whose path ends in "Windchill". That folder keeps its "_old" copy.
                if (!tmpTarget.EndsWith("Windchill") && Directory.Exists(tmpTarget + "_old"))
                {
                    GTFileWorker.DeleteDirectory(tmpTarget + "_old", true, 0);
                }
            }
        }

        /// <summary>
        /// Updates the main software when StarterUpdate is set. It backs up, cleans and redeploys
        /// the software folder, then copies help files and the install folder. After that it
        /// applies layout migrations chosen by the environment's current version and by the version
        /// of the new GARDENOR.exe.
        /// </summary>
        private static void CheckAndDoUpdateSoftware(GTStoolsMigrationWizardViewModel model, string targetDir, string sourceRootDir)
        {
            if (!model.StarterUpdate)
            {
                return;
            }

            Logger.Info("Update GARDENOR software");

            Directory.CreateDirectory(Path.Combine(targetDir, "satelliteonly"));
            GTFileWorker.Backup(GTFileWorker.GetSoftwareDir(targetDir));
            GTFileWorker.CleanSoftware(targetDir);
            GTFileWorker.DeployNewSoftware(targetDir, sourceRootDir);
            GTFileWorker.CopyGardenorHelpFiles(targetDir, sourceRootDir);

            GTFileWorker.CopyInstallFolder(targetDir, sourceRootDir);

            long sourceVersion;
            try
            {
                // The version is taken from the second '|' segment of CurrentEnv, trimmed, with
                // its first seven characters dropped. If any part of that throws (no '|', a
                // segment shorter than seven characters, or a version that will not convert), the
                // running assembly's version is used instead.
                sourceVersion = GTVersionUtil.VersionToLong(model.CurrentEnv.Split('|')[1].Trim()[7..]);
            }
            catch
            {
                sourceVersion = GTVersionUtil.VersionToLong(typeof(App).Assembly.GetName().Version.ToString());
            }

            GTFileWorker.CreateNewFolders(targetDir);
            GTFileWorker.UpdateGtUi(targetDir, sourceRootDir);
            if (sourceVersion < GTVersionUtil.VersionToLong("6.0.1.0"))
            {
                GTFileWorker.MoveFilesToNewFolder(targetDir);
                GTFileWorker.ChangePathInGtfcMainCfg(targetDir);
            }

            if (sourceVersion < GTVersionUtil.VersionToLong("9.0.0.1"))
            {
                GTNewLayoutWorker.DoCompleteMigration(Path.Combine(targetDir));
            }
            else
            {
                if (!Directory.Exists(Path.Combine(targetDir, "solid_works")))
                {
                    GTNewLayoutWorker.DoCreateApplicationFolders(Path.Combine(targetDir), "solid_works");
                }

                if (sourceVersion >= GTVersionUtil.VersionToLong("9.0.2.0"))
                {
                    if (!Directory.Exists(Path.Combine(targetDir, "inventor")))
                    {
                        GTNewLayoutWorker.DoCreateApplicationFolders(Path.Combine(targetDir), "inventor");
                    }

                    if (!Directory.Exists(Path.Combine(targetDir, "auto_cad")))
                    {
                        GTNewLayoutWorker.DoCreateApplicationFolders(Path.Combine(targetDir), "auto_cad");
                    }
                }
            }

            var sourceVersionTemp = GTVersionUtil.VersionToLong(FileVersionInfo.GetVersionInfo(Path.Combine(sourceRootDir, "software", "GARDENOR.exe")).ProductVersion);
            if (sourceVersionTemp < GTVersionUtil.VersionToLong("9.0.1.0"))
            {
                GTNewLayoutWorker.DoRenameSearchmodePdm(targetDir, "PDM", "SEARCHMODE");
            }
            else
            {
                GTNewLayoutWorker.DoRenameSearchmodePdm(targetDir, "SEARCHMODE", "PDM");
            }
        }

        private void CheckAndDoUpdateSyncServers(GTStoolsMigrationWizardViewModel model, string sourceRootDir, string targetDir)
        {
            long currentVersion;
            try
            {
                currentVersion = GTVersionUtil.VersionToLong(model.CurrentEnv.Split('|')[1].Trim()[7..]);
            }
            catch
            {
                currentVersion = GTVersionUtil.VersionToLong(typeof(App).Assembly.GetName().Version.ToString());
            }

            var sourceVersionTemp = GTVersionUtil.VersionToLong(FileVersionInfo.GetVersionInfo(Path.Combine(sourceRootDir, "software", "GARDENOR.exe")).ProductVersion);

            if (currentVersion == GTVersionUtil.VersionToLong("10.0.2.0") && sourceVersionTemp == GTVersionUtil.VersionToLong("10.0.2.0")
                || currentVersion < GTVersionUtil.VersionToLong("10.0.2.0") && sourceVersionTemp >= GTVersionUtil.VersionToLong("10.0.2.0"))
            {
                GTDbWorker.UpdateSyncServer(targetDir);
            }
        }

        /// <summary>
        /// Updates the Creo toolkit folder when TkUpdate is set. Its backup is kept until
        /// CheckDbNeedsUpdateAndCleanUp deletes it after the database steps, or until
        /// ShowUpdateError restores it.
        /// </summary>
        private static void CheckAndDoUpdateTk(GTStoolsMigrationWizardViewModel model, string targetDir, string sourceRootDir)
        {
            if (!model.TkUpdate)
            {
                return;
            }

            Logger.Info("Update GENIUS TOOLS for Creo");

            GTFileWorker.Backup(GTFileWorker.GetGtfcDir(targetDir));
            GTFileWorker.CleanGtfc(targetDir);
            GTFileWorker.DeployGtfc(targetDir, sourceRootDir);

            GTFileWorker.CopyGtfcHelpFiles(targetDir, sourceRootDir);
        }

        /// <summary>
        /// Updates the tools directory when ToolsUpdate is set. It follows the same backup, clean,
        /// deploy and help-copy order as the toolkit and software updates, so ShowUpdateError can
        /// restore it.
        /// </summary>
        private void CheckAndDoUpdateTools(GTStoolsMigrationWizardViewModel model, string targetDir, string sourceRootDir)
        {
            if (!model.ToolsUpdate)
            {
                return;
            }

            Logger.Info("Update tools directory");

            GTFileWorker.Backup(GTFileWorker.GetToolsDir(targetDir));
            GTFileWorker.CleanToolsDir(targetDir);
            GTFileWorker.DeployNewTools(targetDir, sourceRootDir);
            GTFileWorker.CopyToolsHelpFiles(targetDir, sourceRootDir);
        }

        /// <summary>
        /// Runs after all file updates. The database migration happens only for StarterUpdate. The
        /// backups are deleted after the database steps have gone through, so a database failure
        /// still leaves them for ShowUpdateError to restore. On success it asks the UI thread to
        /// show the success dialog, and confirming it returns home.
        /// </summary>
        private void CheckDbNeedsUpdateAndCleanUp(GTStoolsMigrationWizardViewModel model, string sourceRootDir, string targetDir, string selectedVersion, bool newLayout)
        {
                                                        if (model.StarterUpdate)
                                                        {
                                                            GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("Tellarex_Update_Database")));

                                                            try
                                                            {
                                                                Logger.Info("Migrate database");
                                                                // Group migration runs before the general database
                                                                // work on sut.db. Both sit in the same try block, so
                                                                // a failure in either is logged and rethrown to
                                                                // DoUpdate's catch.
                                                                DoMigrateGroups(model, sourceRootDir, targetDir);
                                                                GTDbWorker.DoWork(Path.Combine(targetDir, "configuration", "database", "sut.db"), false, true);
                                                            }
                                                            catch
                                                            {
                                                                Logger.Error("Database could not be migrated.");
                                                                throw;
                                                            }

                                                            // newLayout is the result of DoNewLayout. The extra
                                                            // database migration for the new layout runs only
                                                            // when that migration reported success.
                                                            if (newLayout)
                                                            {
                                                                GTNewLayoutWorker.MigrateDb(Path.Combine(targetDir, "configuration", "database", "sut.db"));
                                                            }

                                                            CheckAndDoUpdateSyncServers(model, sourceRootDir, targetDir);
                                                        }

                                                        // Backups are deleted only for the components that
                                                        // were updated. Freeware tools have no entry here
                                                        // because their "_old" folders are handled inside
                                                        // CheckAndDoUpdateFreeWareTools.
                                                        GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("Tellarex_Delete_Backup")));
                                                        if (model.StarterUpdate)
                                                        {
                                                            GTFileWorker.DeleteBackup(GTFileWorker.GetSoftwareDir(targetDir));
                                                        }

                                                        if (model.TkUpdate)
                                                        {
                                                            GTFileWorker.DeleteBackup(GTFileWorker.GetGtfcDir(targetDir));
                                                        }

                                                        if (model.ToolsUpdate)
                                                        {
                                                            GTFileWorker.DeleteBackup(GTFileWorker.GetToolsDir(targetDir));
                                                        }

                                                        // The success dialog fills in the selected version
                                                        // and the environment name taken from the first '|'
                                                        // segment of EnvName's text.
                                                        GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(new GTAskUserMessage("Dialog_Update_Succ", "Dialog_Update_Succ_Msg", null, new object[]
                                                                                                                                                     {
                                                                                                                                                         selectedVersion, EnvName.Text.Split('|')[0].Trim()
                                                                                                                                                     }, MessageDialogStyle.Affirmative, _ =>
                                                                                                                                                                                        {
                                                                                                                                                                                            BackHome();
                                                                                                                                                                                        })));
        }

        /// <summary>
        /// Sets MigrationVisibility from the current and selected version strings. When the main
        /// software is not being updated, the toggle is always hidden.
        /// </summary>
        private void CheckMigrations(GTStoolsMigrationWizardViewModel model, string version, string targetVersion)
        {
            if (!model.StarterUpdate)
            {
                model.MigrationVisibility = false;
                return;
            }

            var currentVersion = GTVersionUtil.VersionToLong(version);
            var sourceVersion = GTVersionUtil.VersionToLong(targetVersion);
            // This decides only whether the project access toggle is visible. The migration itself
            // is gated again by the installed GARDENOR.exe version in DoMigrateGroups.
            if ((currentVersion == GTVersionUtil.VersionToLong("11.0.0.0") && sourceVersion == GTVersionUtil.VersionToLong("11.0.0.0")) ||
                (currentVersion < GTVersionUtil.VersionToLong("11.0.0.0") && sourceVersion >= GTVersionUtil.VersionToLong("11.0.0.0")))
            {
                model.MigrationVisibility = true;
                return;
            }

            model.MigrationVisibility = false;
        }

        private void DoMigrateGroups(GTStoolsMigrationWizardViewModel model, string sourceRootDir, string targetDir)
        {
            long currentVersion;
            try
            {
                currentVersion = GTVersionUtil.VersionToLong(model.CurrentEnv.Split('|')[1].Trim()[7..]);
            }
            catch
            {
                currentVersion = GTVersionUtil.VersionToLong(typeof(App).Assembly.GetName().Version.ToString());
            }

            var sourceVersionTemp = GTVersionUtil.VersionToLong(FileVersionInfo.GetVersionInfo(Path.Combine(sourceRootDir, "software", "GARDENOR.exe")).ProductVersion);

            if ((currentVersion == GTVersionUtil.VersionToLong("11.0.0.0") && sourceVersionTemp == GTVersionUtil.VersionToLong("11.0.0.0")) ||
                (currentVersion < GTVersionUtil.VersionToLong("11.0.0.0") && sourceVersionTemp >= GTVersionUtil.VersionToLong("11.0.0.0")))
            {
                // GTDbWorker.DoMigrateGroups returns the list of group files, and
                // GTFileWorker.MoveAndRenameGroupFiles then acts on that list in the target
                // folder. This is why the file move must follow the database step.
                var files = GTDbWorker.DoMigrateGroups(targetDir);
                GTFileWorker.MoveAndRenameGroupFiles(targetDir, files);
                if (!model.PrjAccessMigration)
                {
                    return;
                }

                GTDbWorker.DoMigrateProjectAccess(targetDir);
            }
        }

        /// <summary>
        /// Runs the external decode and encode tools on sut.db and removes any sut.db.new. It then
        /// migrates the target structure, migrates free-style projects and checks path lengths. Any
        /// error in the external tool part is swallowed, so the structure migration always runs.
        /// The return value is the structure migration's result, and couldNotDeleteDirs collects
        /// folders that could not be removed.
        /// </summary>
        private static bool DoNewLayout(string targetDir, List<string> couldNotDeleteDirs)
        {
            var sutDb = Path.Combine(targetDir, "configuration", "database", "sut.db");
            try
            {
                var psi = new ProcessStartInfo
                          {
                              FileName = "DecodeDatabase.exe", Arguments = $"\"{sutDb}\"", CreateNoWindow = true, UseShellExecute = false, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardError = true, RedirectStandardOutput = true
                          };
                var p = new Process
                        {
                            StartInfo = psi
                        };
                p.Start();
                // Standard output is read to its end before WaitForExit, so a full output pipe
                // cannot block the child process while this thread waits for it.
                Console.WriteLine(p.StandardOutput.ReadToEnd());
                p.WaitForExit();

                // The encode tool runs only after the decode tool has exited, because both work on
                // the same sut.db path.
                var psi2 = new ProcessStartInfo
                           {
                               FileName = "EncodeDatabase.exe", Arguments = $"\"{sutDb}\"", CreateNoWindow = true, UseShellExecute = false, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardError = true, RedirectStandardOutput = true
                           };
                var p2 = new Process
                         {
                             StartInfo = psi2
                         };
                p2.Start();
                Console.WriteLine(p2.StandardOutput.ReadToEnd());
                p2.WaitForExit();

                if (File.Exists($"{sutDb}.new"))
                {
                    File.Delete($"{sutDb}.new");
                }
            }
            catch
            {
                // ignored
            }

            var worked = GTNewLayoutWorker.DoMigrateTargetStructure(targetDir, couldNotDeleteDirs);

            GTNewLayoutWorker.DoMigrateFreeStyleProjects(targetDir);
            GTNewLayoutWorker.CheckPathLengthData(targetDir);
            return worked;
        }

        /// <summary>
        /// Starts an update of the environment selected in EnvName. If the database is reported as
        /// locked, it returns without changes. Otherwise it creates the lock file and runs the
        /// whole update inside the progress dialog callback.
        /// </summary>
        private void DoUpdate(GTStoolsMigrationWizardViewModel model)
        {
            // The target is the CAD pool path joined with the environment name, which is the first
            // '|' segment of EnvName's text.
            var targetDir = Path.Combine(model.CadPoolPath, EnvName.Text.Split('|')[0].Trim());

            if (GTDbWorker.CheckDbLocked(targetDir, "Tellarex_Update_NotPossible"))
            {
                return;
            }

            var selectedVersion = (string)InstalledVersionsBox.SelectedItem;
            // The selected version is a key into AviInstallationsDict, whose value is the
            // installation's folder under InstallDepot. A selection missing from the dictionary
            // throws here, before the lock file is created.
            var sourceRootDir = Path.Combine(model.InstallDepot, model.AviInstallationsDict[selectedVersion]);

            _lockFilePath = Path.Combine(targetDir, "configuration", "database", LockFile);
            // Dispose closes the handle at once, so the file exists as an empty marker and is not
            // held open during the update.
            File.Create(_lockFilePath).Dispose();

            var telemetryModel = new Dictionary<string, string>
                                 {
                                     { "oldVersion", model.CurrentEnv.Split('|')[1].Trim() }, { "newVersion", selectedVersion }
                                 };
            telemetryModel.Add("DoStarterUpdate", model.StarterUpdate.ToString());
            telemetryModel.Add("DoToolsUpdate", model.ToolsUpdate.ToString());
            telemetryModel.Add("DoGTfCUpdate", model.TkUpdate.ToString());
            GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("Tellarex_Update_Software"),
                                                             () =>
                                                             {
                                                                 Action<MessageDialogResult> doCleanUp = _ =>
                                                                                                         {
                                                                                                             BackHome();
                                                                                                         };

                                                                 try
                                                                 {
                                                                     Logger.Info("Start updating {0}", targetDir);
                                                                     // Local git changes are reverted before any file is
                                                                     // touched, so the commit at the end records only
                                                                     // what the update changed.
                                                                     if (Directory.Exists(Path.Combine(targetDir, ".git")))
                                                                     {
                                                                         GTGitWorker.RevertAllLocalRepos(targetDir);
                                                                     }

                                                                     var couldNotDelete = new List<string>(0);
                                                                     // The layout migration runs first. The component
                                                                     // updates and the database step rely on the
                                                                     // structure it produces, and its result decides
                                                                     // whether the database is also migrated to the new
                                                                     // layout.
                                                                     var newLayout = DoNewLayout(targetDir, couldNotDelete);
                                                                     CheckAndDoUpdateTk(model, targetDir, sourceRootDir);
                                                                     CheckAndDoUpdateSoftware(model, targetDir, sourceRootDir);
                                                                     CheckAndDoUpdateTools(model, targetDir, sourceRootDir);
                                                                     CheckAndDoUpdateFreeWareTools(model, targetDir, sourceRootDir);
                                                                     // The database step and its backup cleanup must come
                                                                     // after every file update, because deleting the
                                                                     // backups ends the chance to restore them.
                                                                     CheckDbNeedsUpdateAndCleanUp(model, sourceRootDir, targetDir, selectedVersion, newLayout);

                                                                     GTFileWorker.DeployNewAuthProvider(targetDir, sourceRootDir);

                                                                     GTDbWorker.SetTelemetry(model.TelemetryActive, targetDir);

                                                                     if (Directory.Exists(Path.Combine(targetDir, ".git")))
                                                                     {
                                                                         GTGitWorker.CommitUpdate(targetDir, $"Update to version {selectedVersion} via TELLAREX");
                                                                     }

                                                                     Logger.Info("Finished updating {0}", targetDir);

                                                                     // When some folders could not be deleted, a warning
                                                                     // listing them one per line is shown in addition to
                                                                     // the success dialog, and confirming it also returns
                                                                     // home.
                                                                     if (couldNotDelete.Any())
                                                                     {
                                                                         GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                                                                                 {
                                                                                                                     GTMessenger.Send(new GTAskUserMessage("Global_Warning_Title", "Dialog_Update_CouldNotDelete", null, string.Join("\n", couldNotDelete), MessageDialogStyle.Affirmative, doCleanUp));
                                                                                                                 });
                                                                     }
                                                                 }
                                                                 catch (Exception e1)
                                                                 {
                                                                     Logger.Error(e1);
                                                                     // Any exception from the steps above ends up here.
                                                                     // It covers the database error rethrown by
                                                                     // CheckDbNeedsUpdateAndCleanUp as well.
                                                                     ShowUpdateError(model, targetDir, e1);
                                                                 }
                                                                 finally
                                                                 {
                                                                     // In unattended mode (gardenor:do) the application shuts
                                                                     // down once the update ends, whether it succeeded or
                                                                     // failed. No one answers the dialogs, so the lock file
                                                                     // is deleted here first.
                                                                     if (GTGlobals.CmdArgs.ContainsKey("gardenor:do"))
                                                                     {
                                                                         BackHome();
                                                                         GTMessenger.Send<GTShutdownMessage>();
                                                                     }
                                                                 }
                                                             }));
        }

        /// <summary>
        /// Shows the first help page for this wizard in the help browser.
        /// </summary>
        private void NavigateOnStep()
        {
            Navigate("update_page1.html");
        }

        /// <summary>
        /// Copies the command-line settings into the view model, but only when gardenor:update is
        /// present. StarterUpdate, ToolsUpdate and TkUpdate are overwritten from key presence, so a
        /// missing key sets the flag to false rather than leaving it as fetched.
        /// </summary>
        private void SetFromCommandArgs()
        {
            if (DataContext is not GTStoolsMigrationWizardViewModel model)
            {
                return;
            }

            if (!GTGlobals.CmdArgs.ContainsKey("gardenor:update"))
            {
                return;
            }

            if (GTGlobals.CmdArgs.ContainsKey("gardenor:caddepot"))
            {
                model.CadPoolPath = GTGlobals.CmdArgs.GetCmdArg("gardenor:caddepot");
            }

            if (GTGlobals.CmdArgs.ContainsKey("gardenor:env"))
            {
                // The environment matches the entry whose text starts with the given name followed
                // by " | ", ignoring case. For example, "abc" selects "ABC | …" but not "abcd |
                // …". If nothing matches, First throws, and because this runs inside the
                // constructor, that exception escapes it.
                model.CurrentEnv = model.AviCadPoolEnvs.First(x => x.StartsWith(GTGlobals.CmdArgs.GetCmdArg("gardenor:env") + " | ", StringComparison.OrdinalIgnoreCase));
            }

            if (GTGlobals.CmdArgs.ContainsKey("gardenor:installdepot"))
            {
                model.InstallDepot = GTGlobals.CmdArgs.GetCmdArg("gardenor:installdepot");
            }

            if (GTGlobals.CmdArgs.ContainsKey("gardenor:software"))
            {
                // The version is applied to the combo box, not to the model, so Validate and
                // DoUpdate read it from InstalledVersionsBox.SelectedItem.
                InstalledVersionsBox.SelectedItem = GTGlobals.CmdArgs.GetCmdArg("gardenor:software");
            }

            model.StarterUpdate = GTGlobals.CmdArgs.ContainsKey("gardenor:gardenor");

            model.ToolsUpdate = GTGlobals.CmdArgs.ContainsKey("gardenor:gardenor");

            model.TkUpdate = GTGlobals.CmdArgs.ContainsKey("gardenor:gtfc");
        }

        /// <summary>
        /// Stores the step status and enables the finish button only for Valid. The unattended
        /// start in the constructor also checks this stored status.
        /// </summary>
        private void SetValidStatus(GTStepStatus status)
        {
            _stepsStati = status;
            FinishedButton.IsEnabled = _stepsStati == GTStepStatus.Valid;
        }

        /// <summary>
        /// Reports a failed update and restores the backups of the toolkit, the software and the
        /// tools, in that order. Freeware tools are not part of the restore. If any restore step
        /// throws, the remaining ones are skipped and a restore-failed dialog is shown. BackHome
        /// runs in either case.
        /// </summary>
        private void ShowUpdateError(GTStoolsMigrationWizardViewModel model, string targetDir, Exception e1)
        {
            Action<MessageDialogResult> restore = _ =>
                                                                                                                                                                                 {
                                                                                                                                                                                     try
                                                                                                                                                                                     {
                                                                                                                                                                                         if (model.TkUpdate)
                                                                                                                                                                                         {
                                                                                                                                                                                             GTFileWorker.Restore(GTFileWorker.GetGtfcDir(targetDir));
                                                                                                                                                                                         }

                                                                                                                                                                                         if (model.StarterUpdate)
                                                                                                                                                                                         {
                                                                                                                                                                                             GTFileWorker.Restore(GTFileWorker.GetSoftwareDir(targetDir));
                                                                                                                                                                                         }

                                                                                                                                                                                         if (model.ToolsUpdate)
                                                                                                                                                                                         {
                                                                                                                                                                                             GTFileWorker.Restore(GTFileWorker.GetToolsDir(targetDir));
                                                                                                                                                                                         }
                                                                                                                                                                                     }
                                                                                                                                                                                     catch
                                                                                                                                                                                     {
                                                                                                                                                                                         GTMessenger.Send(new GTAskUserMessage("Dialog_Restore_Failed", "Dialog_Restore_Failed_Msg", MessageDialogStyle.Affirmative));
                                                                                                                                                                                     }

                                                                                                                                                                                     BackHome();
                                                                                                                                                                                 };
            // In unattended mode (gardenor:do) no one answers the dialog and the application shuts
            // down right after, so the restore runs at once.
            if (GTGlobals.CmdArgs.ContainsKey("gardenor:do"))
            {
                // The argument only satisfies the delegate signature, because the restore action
                // ignores it.
                restore(MessageDialogResult.Affirmative);
                return;
            }

            // In interactive mode the restore waits until the user confirms the error dialog,
            // which shows the exception message.
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                    {
                                                        GTMessenger.Send(new GTAskUserMessage("Dialog_Update_Failed", "Dialog_Update_Failed_Msg", null, e1.Message, MessageDialogStyle.Affirmative, restore));
                                                    });
        }

        /// <summary>
        /// Button handler that starts the update. The constructor also calls it with null arguments
        /// for the unattended start.
        /// </summary>
        private void UpdateSoftware(object sender, RoutedEventArgs e)
        {
            if (DataContext is not GTStoolsMigrationWizardViewModel model)
            {
                return;
            }

            DoUpdate(model);
        }

        /// <summary>
        /// Recomputes whether the update can start and records the result through SetValidStatus.
        /// It requires an environment, an installed version, at least one chosen component and an
        /// existing install depot folder for that version. Any exception, such as an environment
        /// text without '|' or a version missing from AviInstallationsDict, marks the step Invalid.
        /// </summary>
        private void Validate(object? o, object? textChangedEventArgs)
        {
            if (DataContext is not GTStoolsMigrationWizardViewModel model)
            {
                return;
            }

            try
            {
                var currentEnv = (string)EnvName?.SelectedItem ?? "";
                var aviSelectedVersion = (string)InstalledVersionsBox?.SelectedItem ?? "";

                if (aviSelectedVersion.IsEmpty() || currentEnv.IsEmpty())
                {
                    SetValidStatus(GTStepStatus.Invalid);

                    return;
                }

                // The current version is the environment's second '|' segment with its first seven
                // characters dropped, the same slice the update methods use. This runs before the
                // component check so that MigrationVisibility is updated even when nothing is
                // selected yet.
                CheckMigrations(model, currentEnv.Split('|')[1].Trim()[7..], aviSelectedVersion);

                if (!model.TkUpdate && !model.StarterUpdate && !model.ToolsUpdate && !model.FreeWareToolsUpdate)
                {
                    SetValidStatus(GTStepStatus.Invalid);

                    return;
                }

                var tkTarget = Path.Combine(model.CadPoolPath, model.CurrentEnv.Split('|')[0].Trim(), "apps", "gtfc");
                var tkTargetPar = Path.Combine(model.CadPoolPath, model.CurrentEnv.Split('|')[0].Trim(), "parametric", "apps", "gtfc");
                var tkSourceNew = Path.Combine(model.InstallDepot, model.AviInstallationsDict[aviSelectedVersion], "parametric", "apps", "gtfc");
                // Without parentheses, && binds tighter than ||. The button is enabled when the
                // flat apps/gtfc folder exists in the target, or when parametric/apps/gtfc exists
                // in both the target and the new source. When the button is disabled, TkUpdate is
                // also cleared.
                GtfcUpdateButton.IsEnabled = Directory.Exists(tkTarget) || Directory.Exists(tkTargetPar) && Directory.Exists(tkSourceNew);
                if (!GtfcUpdateButton.IsEnabled)
                {
                    model.TkUpdate = false;
                }

                // The install depot and the selected installation folder must both exist on disk.
                // An empty depot path also counts as Invalid.
                if (!model.InstallDepot.IsEmpty() && !aviSelectedVersion.IsEmpty())
                {
                    if (!Directory.Exists(model.InstallDepot) || !Directory.Exists(Path.Combine(model.InstallDepot, model.AviInstallationsDict[aviSelectedVersion])))
                    {
                        SetValidStatus(GTStepStatus.Invalid);

                        return;
                    }
                }
                else
                {
                    SetValidStatus(GTStepStatus.Invalid);

                    return;
                }

                SetValidStatus(GTStepStatus.Valid);
            }
            catch
            {
                SetValidStatus(GTStepStatus.Invalid);
            }
        }
    }
}
