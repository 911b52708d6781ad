/*
 * Code-behind for a three-step wizard that adds selected users to a selected right group in an
 * installation chosen from EnvName, and shows a localized help page for each step in an embedded
 * browser. The constructor registers message handlers, sets up the step indicators and loads
 * initial data through the view model. Choosing an installation runs Validate, which reloads
 * view-model data for that installation. Next re-checks every step's status before moving on, and
 * the status array decides whether Finish is enabled. Save hands the cached installation name to
 * the view model and then returns to the start page.
 */
using NLog;
using MahApps.Metro.Controls.Dialogs;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages;
using Shared.Messages.Impl;
using TELLAREX.UI.Wizard;
using TELLAREX.ViewModel.Wizard;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DialogResult = MahApps.Metro.Controls.Dialogs.MessageDialogResult;
using GARDENOR.Shared.Messages;
using CommunityToolkit.Mvvm.Messaging;

namespace TELLAREX.Configurator.UI
{
    public partial class GTAddAdministratorWizard
    {
        /// <summary>
        /// The logger is keyed by the App type name, so entries from this page are logged under
        /// that name rather than this class.
        /// </summary>
        private static readonly ILogger Logger = LogManager.GetLogger(typeof(App).ToString());
        public GTAddAdministratorWizard()
        {
            InitializeComponent();
            // InitParent must run before Navigate and the browser handlers below, which either
            // ignore messages or have no browser to act on.
            InitParent(HelpBrowser);
            GTMessenger.Register<GTAskUserMessage>(this, SetWebBrowser);
            GTMessenger.Register<GTShowFlyout>(this, ShowHideBrowser);
            Step = 0;
            StoolsMigratorWizard.HideControlButtons();
            // Steps and StepsStati both hold three entries, one per page, and the base class
            // indexes both with Step, so their lengths must stay equal.
            Steps = new[] {Step1, Step2, Step3};
            StepsStati = new GTStepStatus[3];
            BackButton.IsEnabled = false;
            FinishedButton.IsEnabled = false;
            try
            {
                (DataContext as GTAddUserToGroupWizardViewModel)?.FetchData();
            }
            catch
            {
                // A failing initial load is reported in a dialog but not rethrown, so the page
                // still opens.
                GTMessenger.Send(new GTAskUserMessage(@"Database Error",
                    @"Database has wrong version or is corrupted.",
                    MessageDialogStyle.Affirmative,
                    null, GTAskUserMessage.OkCancelDialogSettings));
            }

            // The help browser is hidden while any progress dialog is open and shown again when
            // one closes.
            GTMessenger.Register<GTOpenProgressDialogMessage>(this, HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this, ShowBrowser);
            Navigate("addUser_page1.html");
        }

        private void Back(object sender, RoutedEventArgs e)
        {
            // UpdateStepsBackwards decrements Step before NavigateOnStep runs, so the help page
            // loaded is the one for the step being returned to.
            UpdateStepsBackwards(BackButton, NextButton, StoolsMigratorWizard);
            NavigateOnStep();
            StoolsMigratorWizard.HideControlButtons();
        }

        private void DoValidation()
        {
            // Without the expected view model there is nothing to check, and the step statuses and
            // Finish button are left unchanged.
            if (!(DataContext is GTAddUserToGroupWizardViewModel vm))
            {
                return;
            }

            try
            {
                // A selected item that is not a string fails the cast and lands in the catch
                // below. That path marks only step 0 invalid, and steps 1 and 2 keep whatever
                // status they had.
                StepsStati[0] = ((string)EnvName.SelectedItem).IsEmpty()
                    ? GTStepStatus.Invalid
                    : GTStepStatus.Valid;

                StepsStati[1] = vm.Users.Any(x => x.Selected) ? GTStepStatus.Valid : GTStepStatus.Invalid;
                StepsStati[2] = vm.SelectedRightGroup != null ? GTStepStatus.Valid : GTStepStatus.Invalid;
            }
            catch
            {
                StepsStati[0] = GTStepStatus.Invalid;
            }

            // Finish is enabled only when none of the three statuses is Invalid.
            FinishedButton.IsEnabled = !StepsStati.Contains(GTStepStatus.Invalid);
        }

        private void NavigateOnStep()
        {
            // Step is zero-based while help pages are numbered from 1, so step 0 loads
            // addUser_page1.html.
            var step = Step + 1;
            Navigate($"addUser_page{step}.html");
        }

        private void Next(object sender, RoutedEventArgs e)
        {
            // Validation runs before advancing, so the step being left is coloured by its fresh
            // status.
            DoValidation();
            UpdateStepsForward(BackButton, NextButton, FinishedButton, StoolsMigratorWizard);
            NavigateOnStep();
            StoolsMigratorWizard.HideControlButtons();
        }

        private void PathChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing the cached installation makes Validate treat the current selection as new
            // and fetch its data again.
            _currentInstallation = null;
            Validate(sender, e);
        }

        private void Save(object sender, RoutedEventArgs e)
        {
            // _currentInstallation is whatever Validate last cached, and it is null if the path
            // changed afterward.
            Logger.Info("Modify Database {0} to add administrator.", _currentInstallation);
            try
            {
                (DataContext as GTAddUserToGroupWizardViewModel)?.Save(_currentInstallation);
                Logger.Info("Finished adding administrator.");
                // On success the user gets a confirmation dialog, and closing it returns to the
                // start page.
                GTMessenger.Send(new GTAskUserMessage("Dialog_Save_Succ",
                                                      "Dialog_Save_Succ_Settings",
                                                      MessageDialogStyle.Affirmative,
                                                      _ => { BackToHome(); }, GTAskUserMessage.OkCancelDialogSettings));
            }
            catch (Exception exception)
            {
                Logger.Error("Could not add adminstrator. Error: {0}", exception.Message);
                GTMessenger.Send(new GTAskUserMessage("Dialog_Modify_Error", "Dialog_Modify_Error_Cause", null, exception,
                                                      MessageDialogStyle.Affirmative,
                                                      GTAskUserMessage.OkCancelDialogSettings));
                // On failure the page returns home right after sending the error dialog, without
                // waiting for the user to close it.
                BackToHome();
            }
        }

        private void Validate(object sender, object textChangedEventArgs)
        {
            var installation = (string)EnvName.SelectedItem;
            // For the same installation as last time, only the step statuses are refreshed and no
            // data is reloaded.
            if (_currentInstallation == installation)
            {
                DoValidation();
                return;
            }

            // An empty selection falls back to the first entry when the list has any. With an
            // empty list, nothing is cached or fetched.
            if (installation.IsEmpty()
                && EnvName.Items.Count > 0)
            {
                EnvName.SelectedIndex = 0;
                installation = (string)EnvName.SelectedItem;
            }
            else if (installation.IsEmpty()
                     && EnvName.Items.Count <= 0)
            {
                return;
            }

            // Only a new, non-empty installation is cached and has its data fetched. Step statuses
            // are not recomputed on this path.
            _currentInstallation = installation;
            (DataContext as GTAddUserToGroupWizardViewModel)?.FetchData(_currentInstallation);
        }

        private string _currentInstallation;
    }
}
