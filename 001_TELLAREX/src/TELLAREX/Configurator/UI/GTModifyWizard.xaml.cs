/*
 * A three-step WPF wizard that edits the synchronization settings of an installation picked from
 * the EnvName list. The constructor wires messenger handlers, sets up the step array and its
 * status array, and asks the view model to load data for the current selection. Next and Back move
 * between steps through the shared UpdateSteps helpers and load the matching help page. Validate
 * keeps _currentInstallation in line with the selection and refetches sync data when it differs.
 * Save checks the database lock, then runs DoModify inside a progress dialog, which writes the
 * settings, commits any git repository and reports the outcome before returning home.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.Messaging;
using GARDENOR.Shared.Messages;
using TELLAREX.UI.Wizard;
using TELLAREX.ViewModel.Wizard;
using TELLAREX.Worker;
using MahApps.Metro.Controls.Dialogs;
using NLog;
using Shared.Const;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;

namespace TELLAREX.Configurator.UI
{
    public partial class GTModifyWizard
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(App).ToString());
        /// <summary>
        /// Name of the installation whose sync data was last fetched; PathChanged resets it to null
        /// so the next Validate refetches.
        /// </summary>
        private string _currentInstallation;

        public GTModifyWizard()
        {
            InitializeComponent();
            InitParent(this.HelpBrowser);
            GTMessenger.Register<GTAskUserMessage>(this, this.SetWebBrowser);
            GTMessenger.Register<GTShowFlyout>(this, this.ShowHideBrowser);

            this.Step = 0;
            this.StoolsMigratorWizard.HideControlButtons();
            // StepsStati runs parallel to Steps, so index 0 holds the status of Step1.
            this.Steps = new[] { this.Step1, this.Step2, this.Step3 };
            this.StepsStati = new GTStepStatus[3];


            // The wizard starts on step 0, so there is nothing to go back to and nothing to finish
            // yet.
            this.BackButton.IsEnabled = false;
            this.FinishedButton.IsEnabled = false;
            (this.DataContext as GTEditSynchronizationWizardViewModel)?.FetchData();
            (this.DataContext as GTEditSynchronizationWizardViewModel)?.FetchSynchronization((string)this.EnvName.SelectedItem);
            // The help browser is hidden while a progress dialog is open and shown again when it
            // closes.
            GTMessenger.Register<GTOpenProgressDialogMessage>(this, this.HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this, this.ShowBrowser);
            Navigate("sync_page1.html");
        }

        private void Back(object sender, RoutedEventArgs e)
        {
            this.FinishedButton.IsEnabled = false;
            this.UpdateStepsBackwards(this.BackButton, this.NextButton, this.StoolsMigratorWizard);
            NavigateOnStep();

            this.StoolsMigratorWizard.HideControlButtons();
        }

        private void DoModify(GTEditSynchronizationWizardViewModel model, string targetDir)
        {
            try
            {

                // Local changes are reverted before writing, so the later commit holds only the
                // changes made here.
                if (Directory.Exists(Path.Combine(targetDir, ".git")))
                {
                    GTGitWorker.RevertAllLocalRepos(targetDir);
                }

                GTDbWorker.SaveSyncAndLicServer(targetDir, model);
                GTDbWorker.SetTelemetry(model.TelemetryActive, targetDir);

                if (Directory.Exists(Path.Combine(targetDir, ".git")))
                {
                    GTGitWorker.CommitUpdate(targetDir, "Modify via TELLAREX");
                }

                Logger.Info("Finished modifying database {0}", this._currentInstallation);
                // The result dialog is posted through the dispatcher helper so it is raised on the
                // UI thread.
                GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    GTMessenger.Send(new GTAskUserMessage("Dialog_Save_Succ", "Dialog_Save_Succ_Settings",
                       MessageDialogStyle.Affirmative, _ =>
                       {
                           // The progress dialog stays open until the user confirms the success
                           // message.
                           GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade, null));

                           BackToHome();
                       }, GTAskUserMessage.OkCancelDialogSettings));
                });

            }
            catch (Exception e)
            {
                Logger.Error(e);
                // On failure the progress dialog is closed first, then the error dialog is shown,
                // and the wizard returns home.
                GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade, null));
                GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    GTMessenger.Send(new GTAskUserMessage("Dialog_Modify_Error", "Dialog_Modify_Error_Cause", null, e, MessageDialogStyle.Affirmative, GTAskUserMessage.OkCancelDialogSettings));
                });
                BackToHome();
            }
        }

        private void DoValidation()
        {
            if (this.DataContext is not GTEditSynchronizationWizardViewModel model)
            {
                return;
            }

            // An unset interval of 0 becomes 120; any other value, such as 45, is kept.
            model.SyncInterval = model.SyncInterval == 0 ? 120 : model.SyncInterval;
        }

        private static bool IsAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        private void NavigateOnStep()
        {
            // Step is zero-based while page names are one-based, so step 1 loads sync_page2.html.
            int e = this.Step + 1;
            Navigate($"sync_page{e}.html");
        }

        private void Next(object sender, RoutedEventArgs e)
        {
            this.UpdateStepsForward(this.BackButton, this.NextButton, this.FinishedButton, this.StoolsMigratorWizard);
            NavigateOnStep();
            this.StoolsMigratorWizard.HideControlButtons();
        }

        private void PathChanged(object sender, TextChangedEventArgs e)
        {
            this._currentInstallation = null;
            Validate(sender, e);
        }

        private void Save(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is not GTEditSynchronizationWizardViewModel model)
            {
                return;
            }

            try
            {
                // The environment name is the text before the first '|', trimmed; "Prod | x" gives
                // "Prod", which is joined to CadPoolPath.
                string env = this.EnvName.Text.Split('|')[0].Trim();
                string targetDir = Path.Combine(model.CadPoolPath, env);

                // When CheckDbLocked returns true, the save stops here.
                if (GTDbWorker.CheckDbLocked(targetDir, "Tellarex_Modify_NotPossible"))
                {
                    return;
                }

                Logger.Info("Start modifying database {0}", this._currentInstallation);

                // DoModify is handed to the progress dialog as its action, so the work starts from
                // the dialog.
                GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade,
                    GTLangUtil.GetTranslation("Tellarex_Edit_Synchronization"), "", () =>
                    {
                        DoModify(model, targetDir);
                    }));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);

                GTMessenger.Send(new GTAskUserMessage("Dialog_Modify_Error", "Dialog_Modify_Error_Cause", null, ex, MessageDialogStyle.Affirmative, GTAskUserMessage.OkCancelDialogSettings));

                BackToHome();
            }
        }

        private void Validate(object sender, object textChangedEventArgs)
        {
            // The status starts as Valid and is set to Invalid only when no installation can be
            // selected.
            this.StepsStati[0] = GTStepStatus.Valid;

            string selected = (string)this.EnvName.SelectedItem;
            // An unchanged selection only reapplies the defaults in DoValidation, with no refetch.
            if (this._currentInstallation == selected)
            {
                DoValidation();

                if (selected.IsEmpty())
                {
                    this.StepsStati[0] = GTStepStatus.Invalid;
                }
                return;
            }

            // An empty selection falls back to the first list entry; with an empty list, step 1
            // stays Invalid.
            if (selected.IsEmpty())
            {
                if (this.EnvName.Items.Count > 0)
                {
                    this.EnvName.SelectedIndex = 0;
                    selected = (string)this.EnvName.SelectedItem;
                }
                else
                {
                    this.StepsStati[0] = GTStepStatus.Invalid;
                    return;
                }
            }

            // Storing the name before fetching lets the next call with the same selection skip the
            // fetch.
            this._currentInstallation = selected;
            (this.DataContext as GTEditSynchronizationWizardViewModel)?.FetchSynchronization(this._currentInstallation);
        }

        /// <summary>
        /// Delegates to Validate, so both handlers share the same selection and status logic.
        /// </summary>
        private void ValidateEnv(object sender, object textChangedEventArgs)
        {
            Validate(sender, textChangedEventArgs);
        }
    }
}
