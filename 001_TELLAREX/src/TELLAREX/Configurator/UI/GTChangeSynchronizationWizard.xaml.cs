/*
 * Drives a three-step wizard for editing an installation's synchronization settings, keeping a
 * highlighted step icon and a help page in step with the embedded wizard control. Next and Back
 * recolor the step being left, shift _step, highlight the new step and load
 * sync_page{_step+1}.html, with button states tied to the step index. Selection and text changes
 * funnel into Validate, which reloads the view model when the chosen installation changes and
 * otherwise shows the interval or daily fields and normalizes them. Save persists through the view
 * model and returns home after a dialog.
 */
using Shared.Messages.Impl;
using GARDENOR.Shared.Messages;
using TELLAREX.UI.Wizard;
using TELLAREX.ViewModel.Wizard;
using MahApps.Metro.Controls.Dialogs;
using Shared.Extensions;
using Shared.Messages;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MahApps.Metro.IconPacks;

namespace TELLAREX.Configurator.UI
{

    public partial class GTChangeSynchronizationWizard
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Step icons in wizard order; the index matches _step, so _steps and _stepsStati both have
        /// three entries.
        /// </summary>
        private readonly PackIconBase[] _steps;
        private readonly GTStepStatus[] _stepsStati;
        /// <summary>
        /// Installation whose settings the view model currently holds; Validate compares the
        /// selection against it to choose between reloading and validating, and PathChanged resets
        /// it to null to force a reload.
        /// </summary>
        private string _currentInstallation;

        /// <summary>
        /// Zero-based index of the current step, from 0 to 2.
        /// </summary>
        private int _step;

        public GTChangeSynchronizationWizard()
        {
            InitializeComponent();
            InitParent(HelpBrowser);
            GTMessenger.Register<GTAskUserMessage>(this, SetWebBrowser);
            GTMessenger.Register<GTShowFlyout>(this, ShowHideBrowser);
            _step = 0;
            StoolsMigratorWizard.HideControlButtons();
            _steps = new PackIconBase[] { Step1, Step2, Step3 };
            _stepsStati = new GTStepStatus[3];
            BackButton.IsEnabled = false;
            FinishedButton.IsEnabled = false;

            (DataContext as GTEditSynchronizationWizardViewModel)?.FetchData();
            (DataContext as GTEditSynchronizationWizardViewModel)?.FetchSynchronization((string)EnvName.SelectedItem);
            // Without a view model the type box falls back to index 0.
            SyncTypeBox.SelectedIndex = (DataContext as GTEditSynchronizationWizardViewModel)?.SyncType ?? 0;
            // The help browser is hidden while a progress dialog is open and shown again when it
            // closes.
            GTMessenger.Register<GTOpenProgressDialogMessage>(this, HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this, ShowBrowser);
            Navigate("sync_page1.html");
        }

        #region BUTTON EVENTS

        private void Back(object sender, RoutedEventArgs e)
        {

            FinishedButton.IsEnabled = false;
            // Moving back to step 0 disables Back; any backward move re-enables Next, and Finish
            // stays off until the last step is reached again.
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


            // The step being left is painted with the accent brush when its status is Valid and a
            // fixed red brush otherwise, before _step changes; the target step then gets the
            // highlight brush.
            _steps[_step].Foreground = _stepsStati[_step] == GTStepStatus.Valid
                ? FindResource("MahApps.Brushes.Accent3") as Brush
                : new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 000, 026));
            StoolsMigratorWizard.GoBack();
            _step--;
            _steps[_step].Foreground = FindResource("MahApps.Brushes.Highlight") as Brush;
            NavigateOnStep();
            StoolsMigratorWizard.HideControlButtons();
        }

        private void NavigateOnStep()
        {
            // Pages are numbered from 1, so step 0 loads sync_page1.html and step 2 loads
            // sync_page3.html.
            var p = _step + 1;
            Navigate($"sync_page{p}.html");
        }

        private void Next(object sender, RoutedEventArgs e)
        {
            _steps[_step].Foreground = _stepsStati[_step] == GTStepStatus.Valid
                ? FindResource("MahApps.Brushes.Accent3") as Brush
                : new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 000, 026));

            StoolsMigratorWizard.GoForward();
            _step++;
            _steps[_step].Foreground = FindResource("MahApps.Brushes.Highlight") as Brush;
            // Only the last step (index 2) disables Next; Finish is enabled there only if no step
            // status is Invalid.
            if (_step < _steps.Length - 1)
            {
                BackButton.IsEnabled = true;
                NextButton.IsEnabled = true;
            }
            else
            {
                BackButton.IsEnabled = true;
                NextButton.IsEnabled = false;
                FinishedButton.IsEnabled = !_stepsStati.Contains(GTStepStatus.Invalid);
            }

            NavigateOnStep();
            StoolsMigratorWizard.HideControlButtons();
        }

        #endregion

        private void Validate(object sender, object textChangedEventArgs)
        {
            var i = (string)EnvName.SelectedItem;

            // An unchanged installation goes straight to validation; a changed one is reloaded
            // from the view model, and validation waits for a later call.
            if (_currentInstallation == i)
            {
                DoValidation();
            }
            else
            {
                // With no selection, the first installation is picked when the list has any; an
                // empty list stops here without touching the view model.
                if (i.IsEmpty() && EnvName.Items.Count > 0)
                {
                    EnvName.SelectedIndex = 0;
                    i = (string)EnvName.SelectedItem;
                }
                else if (i.IsEmpty() && !(EnvName.Items.Count > 0))
                {
                    return;
                }

                _currentInstallation = i;
                (DataContext as GTEditSynchronizationWizardViewModel)?.FetchSynchronization(_currentInstallation);
                SyncTypeBox.SelectedIndex = (DataContext as GTEditSynchronizationWizardViewModel)?.SyncType ?? 0;
            }
        }

        private void DoValidation()
        {
            if (!(DataContext is GTEditSynchronizationWizardViewModel model)) return;

            // A SyncType of 0 or below is the interval mode; anything higher is the daily mode
            // with a time of day.
            if (model.SyncType <= 0)
            {
                DailySettings.Visibility = Visibility.Collapsed;
                IntervalSettings.Visibility = Visibility.Visible;
                // An interval of 0 is replaced by 120; any other value is kept.
                model.SyncInterval = model.SyncInterval == 0 ? 120 : model.SyncInterval;
            }
            else
            {
                DailySettings.Visibility = Visibility.Visible;
                IntervalSettings.Visibility = Visibility.Collapsed;
                CheckTimeFormat(model);
            }
        }

        private static void CheckTimeFormat(GTEditSynchronizationWizardViewModel model)
        {
            // Normalizes SyncTime to hour:minute: an empty value becomes 12:00, and more than two
            // parts keep only the first two, so 7:30:15 becomes 7:30.
            model.SyncTime = model.SyncTime.IsEmpty() ? "12:00" : model.SyncTime;
            var tmp = model.SyncTime.Split(':');
            if (tmp.Length > 2) model.SyncTime = tmp[0] + ":" + tmp[1];
            tmp = model.SyncTime.Split(':');
            if (tmp.Length != 2) return;
            // Hours that do not parse or lie outside 1 to 24 become 12, and minutes outside 1 to
            // 59 become 00; for example 0:45 becomes 12:45.
            tmp[0] = int.TryParse(tmp[0], out var x) && x > 0 && x < 25 ? x.ToString() : "12";
            tmp[1] = int.TryParse(tmp[1], out var y) && y > 0 && y < 60 ? y.ToString() : "00";
            // Hour 24 only pairs with minute 00, so 24:30 becomes 24:00.
            var z = x == 24 && y != 0 ? "00" : tmp[1];
            model.SyncTime = tmp[0] + ":" + z;
        }

        private void Save(object sender, RoutedEventArgs e)
        {
            Logger.Info("Modify Database {0}", _currentInstallation);

            try
            {
                (DataContext as GTEditSynchronizationWizardViewModel)?.SaveSyncAndLicServer(_currentInstallation);

                // On success the dialog's callback returns home once the user confirms; on failure
                // an error dialog is sent and home is reached at once.
                GTMessenger.Send(new GTAskUserMessage(
                    "Dialog_Save_Succ", "Dialog_Save_Succ_Settings",
                    MessageDialogStyle.Affirmative,
                    ret => BackToHome(), GTAskUserMessage.OkCancelDialogSettings));
            }
            catch (Exception exception)
            {
                GTMessenger.Send(new GTAskUserMessage(
                    "Dialog_Modify_Error", "Dialog_Modify_Error_Cause", null, exception,
                    MessageDialogStyle.Affirmative, null, GTAskUserMessage.OkCancelDialogSettings));
                BackToHome();
            }
        }

        private void ChangeType(object sender, SelectionChangedEventArgs e)
        {
            ((GTEditSynchronizationWizardViewModel)DataContext).SyncType = SyncTypeBox.SelectedIndex;
            // The new type is stored before Validate so DoValidation shows the matching settings.
            Validate(null, null);
        }

        private void PathChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing the remembered installation makes Validate treat the selection as new and
            // reload its settings.
            _currentInstallation = null;
            Validate(sender, e);
        }
    }


}
