/*
 * A two-step wizard page that creates a new operating environment folder from a version installed
 * in the install depot. Next and Back call Validate, which sets StepsStati[0] depending on whether
 * the depot and the selected version folder exist. They then let the base class move Step and load
 * the help page create_page{Step+1}.html. CreateStage works out the target and source folders and
 * builds the list of source directories to copy, leaving out several subtrees and adding the gtfc
 * subtree back when it exists. It then passes a fixed sequence of folder, copy, database and move
 * calls as the work action of a progress-dialog message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.Messaging;
using TELLAREX.Messages;
using TELLAREX.UI.Wizard;
using TELLAREX.ViewModel.Controls;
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

namespace TELLAREX.Configurator.UI
{
    public partial class GTCreateStageWizard : GTAbstractWizardPage
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(App).ToString());
        public GTCreateStageWizard()
        {
            InitializeComponent();
            InitParent(HelpBrowser);
            GTMessenger.Register<GTAskUserMessage>(this, SetWebBrowser);
            GTMessenger.Register<GTShowFlyout>(this, ShowHideBrowser);
            Step = 0;
            StoolsMigratorWizard.HideControlButtons();
            // Steps and StepsStati are parallel arrays; the second step starts Valid and the first
            // stays Invalid until Validate accepts the input.
            Steps = new[]
                    {
                        Step1,
                        Step2
                    };
            StepsStati = new[]
                         {
                             GTStepStatus.Invalid,
                             GTStepStatus.Valid
                         };
            (DataContext as GTStoolsMigrationWizardViewModel)?.FetchData();
            BackButton.IsEnabled     = false;
            // Finished starts disabled, and Back disables it again every time it is used.
            FinishedButton.IsEnabled = false;

            GTMessenger.Register<GTOpenProgressDialogMessage>(this,
                HideBrowser);
            GTMessenger.Register<GTCloseProgressDialogMessage>(this,
                ShowBrowser);

            Navigate("create_page1.html");
        }

        private void Back(object sender, RoutedEventArgs e)
        {
            // Validate refreshes StepsStati[0] from the current inputs before the base class
            // changes the step.
            Validate();
            FinishedButton.IsEnabled = false;

            UpdateStepsBackwards(BackButton, NextButton, StoolsMigratorWizard);
            NavigateOnStep();

            StoolsMigratorWizard.HideControlButtons();
        }

        private void CreateStage(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as GTStoolsMigrationWizardViewModel;
            if (viewModel is null)
                return;

            var targetDir = System.IO.Path.Combine(viewModel.CadPoolPath, EnvName.Text.Split('|')[0].Trim());
            var selectedVersion = (string) InstalledVersionsBox.SelectedItem;
            // AviInstallationsDict maps the selected version to its folder relative to
            // InstallDepot.
            var sourceRootDir   = System.IO.Path.Combine(viewModel.InstallDepot, viewModel.AviInstallationsDict[selectedVersion]);
            GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade, GTLangUtil.GetTranslation("TELLAREX_Create_New_Env"), () =>
            {
                var foldersToCopy = new List<string>();
                var foldersToIgnore = new List<string>();
                // Every source subdirectory is collected recursively, except those under help,
                // _Images and the listed parametric subtrees, which are handled separately or not
                // copied.
                foldersToCopy.AddRange(Directory.GetDirectories(sourceRootDir, "*", SearchOption.AllDirectories)
                                                .Where(x => x.StartsNotWith(System.IO.Path.Combine(sourceRootDir, "help"))
                                                         && x.StartsNotWith(System.IO.Path.Combine(sourceRootDir, "configuration", "_Images"))
                                                         && x.StartsNotWith(System.IO.Path.Combine(sourceRootDir, "parametric", "apps"))
                                                         && x.StartsNotWith(System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "projects"))
                                                         && x.StartsNotWith(System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "standard"))
                                                         && x.StartsNotWith(System.IO.Path.Combine(sourceRootDir, "parametric", "data"))
                                                         && x.StartsNotWith(System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "application"))
                                                         && x.StartsNotWith(System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "gt_resource_folder"))));


                var gtfcRoot = System.IO.Path.Combine(sourceRootDir, "parametric", "apps", "gtfc");
                // When the gtfc app exists, its folder tree and the gt_resource_folder tree are
                // added back, and three gtfc-specific configuration files are put on the ignore
                // list.
                if (GTFileUtil.DirectoryExists(gtfcRoot))
                {
                    foldersToCopy.Add(gtfcRoot);
                    foldersToCopy.AddRange(Directory.GetDirectories(gtfcRoot, "*", SearchOption.AllDirectories));
                    foldersToCopy.Add(System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "gt_resource_folder"));
                    foldersToCopy.AddRange(Directory.GetDirectories(System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "gt_resource_folder"), "*.*", SearchOption.AllDirectories));

                    foldersToIgnore.Add(System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "standard", "_config_sut_de_start_gtfc.pro"));
                    foldersToIgnore.Add(System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "application", "protk_gtfc.dat"));
                    foldersToIgnore.Add(System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "application", "creotk_gtfc.dat"));
                }
                


                try
                {
                    Logger.Info("Start creating operating environment {0}", targetDir);
                    // The order matters: the target directories and layout are created first, then
                    // the collected folders are copied into them.
                    GTFileWorker.CreateGardenorDirs(targetDir);
                    GTNewLayoutWorker.DoCreateNewFolder(targetDir);
                    GTFileWorker.CreateNewStage(targetDir, sourceRootDir, foldersToCopy, foldersToIgnore);

                    // The standard configuration folder was left out of the folder copy, so its
                    // files are copied here from the source into the target, with "_" passed as
                    // the third argument.
                    GTFileWorker.CopyFilesFromFolder(System.IO.Path.Combine(targetDir, "parametric", "configuration", "standard"), System.IO.Path.Combine(sourceRootDir, "parametric", "configuration", "standard"), "_");
                    // An empty database matching the selected version is deployed into the new
                    // environment.
                    GTDbWorker.DeployEmptyDb(targetDir, viewModel, selectedVersion);

                    GTFileWorker.CopyGardenorHelpFiles(targetDir, sourceRootDir);
                    GTFileWorker.CreateNewFolders(targetDir);

                    long envVersion;
                    try
                    {
                        // The version is the text after '|'; if there is no '|' or the text cannot
                        // be converted, the catch falls back to the application's assembly
                        // version.
                        envVersion = GTVersionUtil.VersionToLong(EnvName.Text.Split('|')[1].Trim());
                    }
                    catch
                    {
                        envVersion = GTVersionUtil.VersionToLong(typeof(App).Assembly.GetName().Version.ToString());
                    }

                    if (envVersion != GTVersionUtil.VersionToLong("6.0.0.0"))
                    {
                        GTFileWorker.MoveFilesToNewFolder(targetDir);
                    }

                    Logger.Info("Finished creating operating environment {0}", targetDir);

                    // Success returns straight to the home view without a confirmation dialog.
                    BackToHome();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // The failure dialog receives the whole exception, and confirming it also
                        // returns home.
                        GTMessenger.Send(new GTAskUserMessage("Dialog_Create_Environment_Failed", "Global_Empty", null, ex, MessageDialogStyle.Affirmative, r => BackToHome(), null));
                    });
                }

            }));
        }

        private void NavigateOnStep()
        {
            // Step 0 loads create_page1.html and Step 1 loads create_page2.html.
            var dest = Step + 1;
            Navigate($"create_page{dest}.html");
        }
        
        private void Next(object sender, RoutedEventArgs e)
        {
            Validate();

            UpdateStepsForward(BackButton, NextButton, FinishedButton, StoolsMigratorWizard);
            NavigateOnStep();

            StoolsMigratorWizard.HideControlButtons();
        }
        
        private void Validate()
        {
            if (DataContext is not GTStoolsMigrationWizardViewModel viewModel)
                return;

            try
            {
                // A missing version selection is treated as an empty string, so it falls into the
                // invalid branch.
                var installation = (string) InstalledVersionsBox.SelectedItem ?? "";

                if (EnvName.Text.IsEmpty())
                {
                    StepsStati[0] = GTStepStatus.Invalid;
                    return;
                }

                // Both the install depot and a version selection are needed before the folders are
                // checked.
                if (!viewModel.InstallDepot.IsEmpty() && !installation.IsEmpty())
                {
                    // The step is marked invalid when the depot or the version folder does not
                    // exist, and valid when both exist.
                    var newVal = !Directory.Exists(viewModel.InstallDepot);
                    newVal |= !Directory.Exists(System.IO.Path.Combine(viewModel.InstallDepot,
                                                                 viewModel.AviInstallationsDict[installation]));

                    StepsStati[0] = newVal ? GTStepStatus.Invalid : GTStepStatus.Valid;
                }
                else
                {
                    StepsStati[0] = GTStepStatus.Invalid;
                }
            }
            catch
            {
                // Any exception, such as a version missing from AviInstallationsDict, marks the
                // first step invalid instead of propagating.
                StepsStati[0] = GTStepStatus.Invalid;
            }
        }
    }
}
