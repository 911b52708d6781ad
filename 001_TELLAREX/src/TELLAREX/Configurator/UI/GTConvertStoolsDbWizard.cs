/*
 * Drives a two-step wizard that converts one selected database in place, keeping the current step
 * index, a status per step and a step icon per step in parallel arrays. Next and Back run
 * Validate, recolour the icon being left by its status, move the inner wizard, highlight the new
 * icon and point the help browser at dbconvert_page{n}.html. Migrate checks whether a Windows
 * service is running and may stop at a dialog. Otherwise MigrateNow runs
 * GTDbWorker.MigrateSingleDb inside a progress dialog and reports success or the error message on
 * the UI thread, and then returns home.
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
using Shared.Threading;
using Shared.Util;
using Shared.Messages.Impl;
using Shared.i18n;
using System.Windows.Controls;
using Shared.Extensions;
using System.Windows.Media.Effects;
using TELLAREX.Worker;
using TELLAREX.ViewModel.Controls;
using Shared.Const;
using MahApps.Metro.Controls;

namespace TELLAREX.Configurator.UI
{
    /// <summary>
    /// Interaktionslogik für GTConvertStoolsDbWizard.xaml
    /// </summary>
    public partial class GTConvertStoolsDbWizard : GTAbstractWizardPage
    {
        /// <summary>
        /// Step icons in wizard order; an index here matches _step and _stepsStati.
        /// </summary>
        private PackIconBase[] _steps;
        /// <summary>
        /// Per-step results written by Validate; both start Invalid, so Finished stays disabled
        /// until Validate has marked every step Valid.
        /// </summary>
        private GTStepStatus[] _stepsStati;
        /// <summary>
        /// Zero-based current step; the help page number is _step + 1.
        /// </summary>
        private int _step;

        public GTConvertStoolsDbWizard()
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
            };

            _stepsStati = new GTStepStatus[]
            {
                GTStepStatus.Invalid,
                GTStepStatus.Invalid
            };

            if (DataContext is GTStoolsMigrationWizardViewModel dvm)
            {
                dvm.AllAllowed = false;
                dvm.FetchData();
            }

            BackButton.IsEnabled = false;
            FinishedButton.IsEnabled = false;
            GTMessenger.Register<GTOpenProgressDialogMessage>(this, HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this, ShowBrowser);
            Navigate("dbconvert_page1.html");
            if (DataContext is GTStoolsMigrationWizardViewModel svm2)
                svm2.IsStoolsFolder = false;
        }

        private void Back(object sender, RoutedEventArgs e)
        {
            Validate();
            FinishedButton.IsEnabled = false;
            // Going back from step 1 lands on step 0, the first step, so Back is disabled there;
            // Finished is always disabled because we are leaving the last step.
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
                                // service and does not migrate, so the user has to start Migrate
                                // again; a negative answer migrates now.
                                if (ret == MessageDialogResult.Affirmative)
                                {
                                    GTMessenger.Send(
                                        new GTAskUserMessage("Dialog_Stools_Still_Running",
                                            "Dialog_Stools_Stop_Service",
                                            MessageDialogStyle.Affirmative,
                                            GTAskUserMessage.OkCancelDialogSettings)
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
            // Without the expected view model nothing happens.
            if (!(dtx is GTStoolsMigrationWizardViewModel model))
                return;
            // The database name is read from the control here, before the progress action runs;
            // results from that action reach the UI through CheckBeginInvokeOnUI.
            var selectedDb = StoolsDb.Text;
            GTMessenger.Send(
                new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade,
                    "Dialog_Stools_Migrate", () =>
                    {
                        try
                        {
                            // Success and failure both end in a dialog whose single button returns
                            // home through BackToHome.
                            GTDbWorker.MigrateSingleDb(model.StoolsPath, selectedDb, model);
                            GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(
                                                    new GTAskUserMessage("Dialog_Convert_Succ",
                                                        "Dialog_Convert_Succ_Info", null, model.StoolsPath,
                                                        MessageDialogStyle.Affirmative,
                                                        new Action<MessageDialogResult>(_ => BackToHome()),
                                                        GTAskUserMessage.OkCancelDialogSettings)));
                        }
                        catch (Exception ex)
                        {
                            GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(
                            new GTAskUserMessage("Dialog_Convert_Error",
                                "Global_Empty", null, ex.Message,
                                MessageDialogStyle.Affirmative,
                                new Action<MessageDialogResult>(_ => BackToHome()),
                                GTAskUserMessage.OkCancelDialogSettings)));
                        }
                    }));
        }

        private void NavigateOnStep()
        {
            // Maps the index to a page, e.g. _step 1 gives dbconvert_page2.html.
            int navPage = _step + 1;
            Navigate($"dbconvert_page{navPage}.html");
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
                // Step 2 has nothing to check and is set Valid only when the step 1 check above
                // did not throw.
                _stepsStati[1] = GTStepStatus.Valid;
            }
            catch
            {
                _stepsStati[0] = GTStepStatus.Invalid;
            }
        }
    }
}
