/*
 * Drives a three-step wizard page that copies an existing installation, as described by the bound
 * view model, into a new directory under the pool path. Next and Back revalidate the inputs into
 * StepsStati, move the step through the base class and load the matching help page. Migrate runs
 * its work inside a progress dialog. It creates the target directories, copies the PEX, site and
 * optional TS Pro trees, and turns "set KEY=value" lines from pexstart.bat into system settings.
 * It can also create a modeling project. Help browser visibility follows messenger messages for
 * user prompts, flyouts and progress dialogs.
 */
using ControlzEx.Theming;
using GARDENOR.Shared.Messages;
using TELLAREX.UI.Wizard;
using TELLAREX.ViewModel.Wizard;
using TELLAREX.Worker;
using MahApps.Metro.Controls.Dialogs;
using Shared.Const;
using Shared.Extensions;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TELLAREX.Configurator.UI
{
    /// <summary>
    /// This is the PexMigration Wizard. It consists of 3 steps:
    /// 1. Enter basic information: Install directory, version and envName
    /// 2. Copy all elements from the PEX installation to the CED pool and set the system environment
    /// 3. Optionally: Create a modeling project.
    /// </summary>
    public partial class GTPexMigrationWizard : GTAbstractWizardPage
    {
        #region Init + Reset

        public GTPexMigrationWizard()
        {
            this.InitializeComponent();
            this.InitParent(this.HelpBrowser);
            GTMessenger.Register<GTAskUserMessage>(this, SetWebBrowser);
            GTMessenger.Register<GTShowFlyout>(this, ShowHideBrowser);
            // Steps and StepsStati are filled here, before any navigation or validation reads
            // them. Their three slots match the three step controls.
            this.Step = 0;
            this.StoolsMigratorWizard.HideControlButtons();
            this.Steps = new[] { this.Step1, this.Step2, this.Step3 };
            this.StepsStati = new GTStepStatus[3];

            // Init ViewModel, which is bound in XAML
            (this.DataContext as GTPexMigrationWizardViewModel)?.FetchData();
            // The wizard opens on step 0, so there is nothing to go back to. Finish starts
            // disabled.
            this.BackButton.IsEnabled = false;
            this.FinishedButton.IsEnabled = false;

            GTMessenger.Register<GTOpenProgressDialogMessage>(this, this.HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this, this.ShowBrowser);
            this.Navigate("Migrate_page1.html");
        }

        #endregion

        #region Wizard Events
        private void Back(object sender, RoutedEventArgs e)
        {
            // Validation runs before the step changes, so the base class sees statuses for the
            // current input. Finish is disabled on every backward move.
            this.Validate();
            this.FinishedButton.IsEnabled = false;
            this.UpdateStepsBackwards(this.BackButton, this.NextButton, this.StoolsMigratorWizard);
            this.NavigateOnStep();
            // The migrator's own control buttons are hidden again after the base update, leaving
            // only this page's buttons.
            this.StoolsMigratorWizard.HideControlButtons();
        }

        private Dictionary<string, string> GetPexEnvsAdd(string[] text)
        {
            // Each value is empty when its variable is absent from the parsed lines.
            return new Dictionary<string, string>
            {
                { "POWERXCOPY", GetPexStartEnv(text, "POWERXCOPY") },
                { "POWERXTMP", GetPexStartEnv(text, "POWERXTMP") },
                { "POWERX_DEBUGOUTPUT", GetPexStartEnv(text, "POWERX_DEBUGOUTPUT") }               
            };
        }

        private Dictionary<string, string> GetPexEnvsPrj(string[] text)
        {
            var lang = GetPexStartEnv(text, "LANG");
            return new Dictionary<string, string>
            {
                { "LicServer", GetPexStartEnv(text, "MELSSRV") },
                { "Lang", lang.IsEmpty() ? string.Empty : "Ced_Lang_" + lang[0].ToString().ToUpper() + lang.Substring(1) },
                { "UserDir", GetPexStartEnv(text, "SDUSERCUSTOMIZEDIR") },
                { "JavaHome", GetPexStartEnv(text, "JAVA_HOME") }
            };
        }

        /// <summary>
        /// Builds the system settings. Each flag is "2" when its variable is missing or empty, and
        /// "0" when it has any value. For example, "set SDDONTSTOREUILAYOUTFILES=1" gives
        /// CedStoreLayoutFile "0".
        /// </summary>
        private Dictionary<string, string> GetPexEnvsSystem(string[] text)
        {
            var allowInteraction = GetPexStartEnv(text, "SDDISALLOWINTERACTIVECUSTOMIZATION");
            var storeLayout = GetPexStartEnv(text, "SDDONTSTOREUILAYOUTFILES");
            var plotFile = GetPexStartEnv(text, "HPGL_PLOTTEN");
            var lang = GetPexStartEnv(text, "LANG");
            return new Dictionary<string, string>
            {
                { "CedAllowInteraction", allowInteraction.IsEmpty() ? "2" : "0" },
                { "CedStoreLayoutFile", storeLayout.IsEmpty() ? "2" : "0" },
                { "CedLicenseServer", GetPexStartEnv(text, "MELSSRV") },
                { "CedLang", lang.IsEmpty() ? string.Empty : "Ced_Lang_" + lang[0].ToString().ToUpper() + lang.Substring(1) },
                { "CedInstallDir", GetPexStartEnv(text, "SDDIR") },
                { "CedUserDir", GetPexStartEnv(text, "SDUSERCUSTOMIZEDIR") },
                { "CedJavaHome", GetPexStartEnv(text, "JAVA_HOME") },
                { "CedHpglPlotten", plotFile.IsEmpty() ? "2" : plotFile }
            };
        }

        private string GetPexStartEnv(string[] text, string envKey)
        {
            // If a key is set more than once, only the first matching line counts.
            var value = text.FirstOrDefault(x => x.TrimStart().StartsWith($"set {envKey}="));
            // Everything after the first '=' is returned, so "set A=b=c" yields "b=c". A key that
            // is absent yields an empty string. The match is case-sensitive and needs exactly
            // "set KEY=" after any leading whitespace.
            return value is not null ? value.Split('=', 2)[1] : string.Empty;

        }

        private void Migrate(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is not GTPexMigrationWizardViewModel model)
            {
                return;
            }
            // The environment name is the EnvName text up to the first '|', trimmed, so "Prod |
            // test" yields the folder "Prod".
            var targetDir = Path.Combine(model.CadPoolPath, EnvName.Text.Split('|')[0].Trim());
            // Migration stops before any file is touched when the database check reports a lock
            // for the target.
            if (GTDbWorker.CheckDbLocked(targetDir, "Tellarex_PexMigration_NotPossible"))
            {
                return;
            }
            // The version is read here, on the UI thread, before the background work starts. With
            // no selection it is "", which ToCedVersion maps to 1.
            var version = (CedVersion.SelectedValue as ComboBoxItem)?.Name ?? "";
            // The lambda is the work run by the progress dialog. Any exception in it lands in the
            // catch below rather than escaping to the dialog.
            GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade, "Power Extensions Migration", () =>
            {
                try
                {
                    GTFileWorker.CreateCedDirs(targetDir);
                    GTFileWorker.CopyPexFiles(model.PexPath, Path.Combine(targetDir, "elements_direct", "apps"));
                    if (!model.SitePath.IsEmpty())
                    {
                        // The site tree and the TS Pro tree both land in the same data folder,
                        // with the site copied first.
                        GTFileWorker.CopyPexFiles(model.SitePath, Path.Combine(targetDir, "elements_direct", "data"));
                    }
                    if (model.UseTsPro && !model.TsProDir.IsEmpty())
                    {
                        GTFileWorker.CopyPexFiles(model.TsProDir, Path.Combine(targetDir, "elements_direct", "data"));
                    }

                    // pexstart.bat is read from the site path when one is set, otherwise from the
                    // PEX path. A missing file leaves envText empty, so every setting falls back
                    // to empty or "2".
                    var file = Path.Combine(model.SitePath.IsEmpty() ? model.PexPath : model.SitePath, "pexstart.bat");
                    var envText = Array.Empty<string>();
                    if (File.Exists(file))
                    {
                        // Only the lines before the first one containing the marker text are
                        // parsed. Assignments after it are ignored.
                        envText = File.ReadAllLines(file).TakeWhile(x => !x.Contains("bis hierher konfigurieren")).ToArray();
                    }
                    var systemEnvs = this.GetPexEnvsSystem(envText);
                    GTDbWorker.SetCedSystemEnvs(model, targetDir, systemEnvs);

                    if (model.CreateModeling)
                    {
                        var projectEnvs = this.GetPexEnvsPrj(envText);
                        var projectAddEnvs = this.GetPexEnvsAdd(envText);
                        // The project setting gets the last path segment, so "C:\pex\corp" gives
                        // "corp". GetPexEnvsPrj never produces CorpDir or SiteDir, so these Add
                        // calls cannot hit an existing key.
                        projectEnvs.Add("CorpDir", Path.GetFileName(model.PexPath));
                        if (!model.SitePath.IsEmpty()) 
                        { 
                            projectEnvs.Add("SiteDir", Path.GetFileName(model.SitePath));
                        }
                        // Type 0 is passed. For example, "ced19" becomes 8.
                        var cedVersion = ToCedVersion(version, 0);
                        // The project directory is created before the modeling entry and its extra
                        // settings are written for it.
                        GTFileWorker.CreateCedProjectDir(targetDir, model.ModelingProjectName);
                        GTDbWorker.CreateElementsDirectModeling(model, cedVersion, targetDir, projectEnvs);
                        GTDbWorker.SetCedProjectEnvsAdd(model.ModelingProjectName, targetDir, projectAddEnvs);
                    }

                    // On success the wizard returns home at once. On failure it returns home only
                    // after the user dismisses the error.
                    GTAbstractWizardPage.BackToHome();
                }
                catch
                {
                    // The error prompt is routed to the UI thread because the failure may be
                    // caught on the progress dialog's worker.
                    GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        GTMessenger.Send(new GTAskUserMessage("Dialog_Pex_Migration_Failed", "Global_Error", MessageDialogStyle.Affirmative, _ =>
                        {
                            GTAbstractWizardPage.BackToHome();
                        }));
                    });
                }
            }));

        }

        private void NavigateOnStep()
        {
            // Step is zero-based while help pages are numbered from 1, so step 1 loads
            // Migrate_page2.html.
            var step = this.Step + 1;
            this.Navigate(string.Format("Migrate_page{0}.html", step));
        }

        private void Next(object sender, RoutedEventArgs e)
        {
            this.Validate();
            this.UpdateStepsForward(this.BackButton, this.NextButton, this.FinishedButton, this.StoolsMigratorWizard);
            this.NavigateOnStep();
            this.StoolsMigratorWizard.HideControlButtons();
        }

        /// <summary>
        /// Known versions map to even numbers, offset by type: "ced19" gives 8 with type 0 and 9
        /// with type 1. Any other string gives 1 whatever the type.
        /// </summary>
        private static int ToCedVersion(string version, int type)
        {
            return version switch
            {// type 0 is project, type 1 is site
                "ced17" => type + 2,
                "ced18" => type + 4,
                "ced181" => type + 6,
                "ced19" => type + 8,
                "ced20" => type + 10,
                "ced201" => type + 12,
                "ced202" => type + 14,
                "ced203" => type + 16,
                "ced204" => type + 18,
                "ced205" => type + 20,
                _ => 1,
            };
        }

        #endregion

        #region Validation

        /// <summary>
        /// Step 1 is valid only when a PEX path is given. Step 2 is invalid only when a modeling
        /// project is requested without a name.
        /// </summary>
        private void Validate()
        {
            if (this.DataContext is not GTPexMigrationWizardViewModel model)
            {
                return;
            }
            this.ValidateFirstPage(model);
            this.StepsStati[1] = model.PexPath.IsEmpty() ? GTStepStatus.Invalid : GTStepStatus.Valid;
            if (model.CreateModeling && model.ModelingProjectName.IsEmpty())
            {
                this.StepsStati[2] = GTStepStatus.Invalid;
                return;
            }
            this.StepsStati[2] = GTStepStatus.Valid;
        }

        /// <summary>
        /// Step 0 is valid only with a non-empty environment name, a depot and a selected version,
        /// and when both the depot and its version subfolder exist.
        /// </summary>
        private void ValidateFirstPage(GTPexMigrationWizardViewModel model)
        {
            try
            {
                var version = this.InstalledVersionsBox.SelectedItem as string ?? "";
                if (this.EnvName.Text.IsEmpty())
                {
                    this.StepsStati[0] = GTStepStatus.Invalid;
                    return;
                }
                if (!model.InstallDepot.IsEmpty() && !version.IsEmpty())
                {
                    var error = !Directory.Exists(model.InstallDepot);
                    // The dictionary lookup throws when the selected version has no entry. The
                    // catch below then marks step 0 invalid.
                    error |= !Directory.Exists(Path.Combine(model.InstallDepot, model.AviInstallationsDict[version]));
                    this.StepsStati[0] = error ? GTStepStatus.Invalid : GTStepStatus.Valid;

                }
                else
                {
                    this.StepsStati[0] = GTStepStatus.Invalid;
                }

            }
            catch
            {
                this.StepsStati[0] = GTStepStatus.Invalid;
            }
        }
        #endregion
    }
}
