/*
 * A one-step wizard page that creates a Git repository for the environment selected in the EnvName
 * box. The constructor sets up the help browser and loads the view-model data. It also hides the
 * browser whenever a progress dialog opens and shows it again when the dialog closes. Selection
 * and text changes run Validate, which sets StepsStati[0] and FinishedButton. _currentInstallation
 * remembers the last selection Validate handled. Save checks the database lock and then sends the
 * repository creation as the work action of an open-progress-dialog message, reporting success or
 * failure through GTAskUserMessage.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.Messaging;
using TELLAREX.Messages;
using TELLAREX.UI.Wizard;
using TELLAREX.ViewModel.Wizard;
using TELLAREX.Worker;
using GARDENOR.Shared.Messages;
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
using SVGImage.SVG;
using Path = System.IO.Path;

namespace TELLAREX.Configurator.UI
{
    public partial class GTCreateGitWizard : GTAbstractWizardPage
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(App).ToString());
        
        /// <summary>
        /// The selection Validate last processed; when the selection still equals it, Validate only
        /// re-checks emptiness instead of fetching again, and setting it to null forces a fresh
        /// fetch.
        /// </summary>
        private string _currentInstallation;
        
        public GTCreateGitWizard()
        {
            InitializeComponent();
            InitParent(HelpBrowser);
            GTMessenger.Register<GTAskUserMessage>(this, SetWebBrowser);
            GTMessenger.Register<GTShowFlyout>(this, ShowHideBrowser);
            Step = 0;

            StoolsMigratorWizard.HideControlButtons();
            // One status entry for the single step, Invalid until Validate accepts a selection.
            StepsStati = new[]
                         {
                             GTStepStatus.Invalid
                         };
            // Back and Next are hidden because there is only one page, so Finished is the only way
            // forward.
            BackButton.IsEnabled     = false;
            FinishedButton.IsEnabled = true;
            NextButton.Visibility    = Visibility.Hidden;
            BackButton.Visibility    = Visibility.Hidden;
            (DataContext as GTGitCreateWizardViewModel)?.FetchData();
            
            // The help browser is hidden while a progress dialog is open and shown again when it
            // closes.
            GTMessenger.Register<GTOpenProgressDialogMessage>(this,
                HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this,
                ShowBrowser);

            Navigate("git_page1.html");
        }

        private void Back(object sender, RoutedEventArgs e)
        {
            // The base class moves Step back first, so NavigateOnStep loads the page for the new
            // step.
            UpdateStepsBackwards(BackButton, NextButton, StoolsMigratorWizard);
            NavigateOnStep();

            StoolsMigratorWizard.HideControlButtons();
        }

        private void DoValidation()
        {
            var viewModel = DataContext as GTEditSynchronizationWizardViewModel;

            if (viewModel is null)
                return;

            // A zero SyncInterval is replaced by 120, while any non-zero value is kept as it is.
            viewModel.SyncInterval = viewModel.SyncInterval == 0 ? 120 : viewModel.SyncInterval;
        }

        private void NavigateOnStep()
        {
            // Step is zero-based and pages are one-based, so Step 0 loads git_page1.html.
            var dest = Step + 1;
            Navigate($"git_page{dest}.html");
        }

        private void Next(object sender, RoutedEventArgs e)
        {
            UpdateStepsForward(BackButton, NextButton, FinishedButton, StoolsMigratorWizard);
            NavigateOnStep();

            StoolsMigratorWizard.HideControlButtons();
        }

        private void PathChanged(object  sender, TextChangedEventArgs e)
        {
            // Clearing the cache makes Validate treat the current selection as new and fetch it
            // again.
            _currentInstallation = null;
            Validate(sender, e);
        }

        private void Save(object sender, RoutedEventArgs e)
        {
            string   targetDir = String.Empty;
            string   env       = String.Empty;
            var viewModel = DataContext as GTGitCreateWizardViewModel;
            if (viewModel is not null)
            {
                env       = EnvName.Text.Split('|')[0].Trim();
                targetDir = Path.Combine(viewModel.CadPoolPath, env);
                // A locked database stops the save before any progress dialog is opened.
                if (GTDbWorker.CheckDbLocked(targetDir, "Tellarex_Create_Git_NotPossible"))
                    return;
            }

            var viewModel2 = DataContext as GTGitCreateWizardViewModel;
            // Trailing '/' characters are removed, so "server/" and "server" give the same base.
            var baseUrl = viewModel2.GitServer.Trim().TrimEnd('/');
            GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("Tellarex_Create_Git_Repo"), () =>
            {
                var addRoot = false;
                try
                {
                    Logger.Info("Start creating Git environment {0}", env);
                    GTMessenger.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("Tellarex_Git_Admin"), null));
                    
                    var sourcePath = System.IO.Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest", ".auth");
                    // addRoot is true only when git_latest\.auth did not exist beforehand, so a
                    // failure deletes .auth only in that case and never removes a file that was
                    // already there.
                    addRoot = !File.Exists(sourcePath);

                    GTGitWorker.CreateGitRepo(baseUrl,targetDir,env, addRoot);

                    Logger.Info("Finished creating Git environment {0}", env);

                    // The progress dialog is closed before the result dialog is raised, and the
                    // same happens in the catch block.
                    GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade, null));

                    GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // Confirming the success dialog returns to the home view through
                        // BackToHome.
                        GTMessenger.Send(new GTAskUserMessage("Global_Success", "Tellarex_Create_Git_Success", "", env, MessageDialogStyle.Affirmative, r => BackToHome(), null));
                    });
                }
                catch (Exception ex)
                {
                    // Only the message is logged at Error level, while the full exception with its
                    // stack goes to Debug.
                    Logger.Error(ex.Message);
                    Logger.Debug(ex);

                    GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade, null));

                    GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        GTMessenger.Send(new GTAskUserMessage("Global_Error", "Tellarex_Create_Git_Failed", "", ex.Message, MessageDialogStyle.Affirmative));
                    });

                    if(addRoot)
                        File.Delete(Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest", ".auth"));
                }
            }));

        }
        
        private void Validate(object sender, object textChangedEventArgs)
        {
            // Validation starts by assuming the step is valid, and the branches below downgrade
            // it.
            StepsStati[0]            = GTStepStatus.Valid;
            FinishedButton.IsEnabled = true;

            var installation = (string) EnvName.SelectedItem;

            // When the selection is unchanged, only the SyncInterval default is applied, and an
            // empty selection disables Finish.
            if (_currentInstallation == installation)
            {
                DoValidation();
                if (installation.IsEmpty())
                {
                    StepsStati[0]            = GTStepStatus.Invalid;
                    FinishedButton.IsEnabled = false;
                }

                return;
            }

            // An empty selection with entries available falls back to the first entry; with no
            // entries the step stays invalid.
            if (installation.IsEmpty() && EnvName.Items.Count > 0)
            {
                EnvName.SelectedIndex = 0;
                installation          = (string) EnvName.SelectedItem;
            }
            else if (installation.IsEmpty() && EnvName.Items.Count <= 0)
            {
                StepsStati[0]            = GTStepStatus.Invalid;
                FinishedButton.IsEnabled = false;
                return;
            }

            // The new selection is cached before fetching, so the next call with the same value
            // takes the short path.
            _currentInstallation = installation;
            (DataContext as GTEditSynchronizationWizardViewModel)?.FetchSynchronization(_currentInstallation);
        }

        private void ValidateEnv(object sender, object textChangedEventArgs)
        {
            var installation = (string)EnvName.SelectedItem;
            var cadPoolPath = (DataContext as GTGitCreateWizardViewModel)?.CadPoolPath;
       
            if (!cadPoolPath.IsEmpty() && !installation.IsEmpty())
            {
                // The lock check runs only when both the pool path and the selection are set, with
                // an empty message key; its result is not used, and Validate always runs
                // afterwards.
                GTDbWorker.CheckDbLocked(Path.Combine(cadPoolPath, installation.Split('|')[0].Trim()), "");
            }

            Validate(sender, textChangedEventArgs);
        }
       
    }

}
