/*
 * Runs a two-step WPF wizard that adds a component to an existing environment. The constructor
 * subscribes to navigation and messenger events, starts on step 0 and shows that step's help page.
 * Picking a component puts its control into ComponentUi, and LoadFolder then shows either that
 * control or a "not found" text. Validate and ValidateSecondStep rewrite the shared StepsStati
 * array, and Finish is enabled only when no entry is Invalid. Modify runs the component's OnDo in
 * a progress dialog, with git revert and commit around it when the target holds a .git folder, and
 * reports the outcome on the UI thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using MahApps.Metro.Controls.Dialogs;
using NLog;
using Shared.Const;
using Shared.Extensions;
using Shared.i18n;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Navigation;
using Shared.Threading;
using Shared.Util;
using GARDENOR.Shared.Messages;
using TELLAREX.Messages;
using TELLAREX.UI.Wizard;
using TELLAREX.ViewModel.Controls;
using TELLAREX.Worker;

namespace TELLAREX.Configurator.UI
{
	/// <summary>
	///     Interaction logic for GTAddComponentWizard.xaml
	/// </summary>
	public partial class GTAddComponentWizard
	{
		private static readonly Logger Logger = LogManager.GetLogger(typeof(GTAddComponentWizard).ToString());

		public GTAddComponentWizard()
		{
			InitializeComponent();
			InitParent(HelpBrowser);
			// When a navigation carries an environment pool path in ExtraData,
			// NavigationService_LoadCompleted narrows the environment list to that path.
			GTNavigation.Frame.NavigationService.Navigated += NavigationService_LoadCompleted;
			GTMessenger.Register<GTAskUserMessage>(this, SetWebBrowser);
			GTMessenger.Register<GTShowFlyout>(this, ShowHideBrowser);
			GTMessenger.Register<GTOpenProgressDialogMessage>(this, HideBrowser);
			GTMessenger.Register<GTCloseProgressDialogMessage>(this, ShowBrowser);
			GTMessenger.Register<TellaRexComponentToAddChanged>(this, ValidateSecondStep);
			GTMessenger.Register<TELLAREXComponentToAddInvalid>(this, SetFinishedBtn);

			Step = 0;
			StoolsMigratorWizard.HideControlButtons();
			Steps = new[] { Step1, Step2 };
			// Step one stays Invalid until Validate finds an environment name, a version and their
			// install folders. Step two starts Valid.
			StepsStati = new[] { GTStepStatus.Invalid, GTStepStatus.Valid };
			GTAddComponentViewModel model = DataContext as GTAddComponentViewModel;
			model?.FetchData(null);
			BackButton.IsEnabled = false;
			FinishedButton.IsEnabled = false;

			// Help pages are numbered from one, so step 0 shows Add_page1.html, as NavigateOnStep
			// does later.
			Navigate("Add_page1.html");
		}

		private void Back(object sender, RoutedEventArgs e)
		{
			UpdateStepsBackwards(BackButton, NextButton, StoolsMigratorWizard);
			NavigateOnStep();
			StoolsMigratorWizard.HideControlButtons();
		}

		private void CadSystemSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Null check because a selection event can fire before SelectComponentBox exists, for
			// example during InitializeComponent.
			if (SelectComponentBox != null)
			{
				SelectComponentBox.SelectedIndex = 0;
			}
		}

		private static void CheckUpdateToNewLayout(String targetDir, String selectedVersion)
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
			if (version <= GTVersionUtil.VersionToLong("6.0.0.0"))
				return;
			GTFileWorker.CreateNewFolders(targetDir);
			GTFileWorker.MoveFilesToNewFolder(targetDir);
		}

		private void LoadFolder(object sender, object e)
		{
			try
			{
				GTAddComponentViewModel model = DataContext as GTAddComponentViewModel;
				if (model == null)
					return;
				// With no current environment there is nothing to inspect, so only the "not found"
				// text is shown.
				if (model.CurrentEnv.IsEmpty())
				{
					SetNoComponentTextVisible(SelectComponentBox?.SelectedValue as String);
					return;
				}

				IGTAddComponent component = ComponentUi?.Content as IGTAddComponent;
				if (component == null)
					return;
				// OnLoad runs before Validate so the component's loaded state feeds the
				// second-step check.
				component.OnLoad();
				Validate();
				String selectedComponent = SelectComponentBox?.SelectedValue as String;
				if (selectedComponent == null)
					return;
				if (!component.ExistsComponent())
				{
					SetNoComponentTextVisible(selectedComponent);
				}
				else
				{
					ComponentUi.Visibility = Visibility.Visible;
					NoComponentText.Visibility = Visibility.Hidden;
				}
			}
			catch (Exception ex)
			{
				// Any failure here is logged and reported as a missing-admin-rights dialog, which
				// returns the user to the home page.
				Logger.Error(ex);
				GTMessenger.Send(new GTAskUserMessage("Tellarex_Needs_Admin_Permissions", "Tellarex_Please_Start_As_Admin",
					MessageDialogStyle.Affirmative, _ => { GTAbstractWizardPage.BackToHome(); }, GTAskUserMessage.OkCancelDialogSettings));
			}
		}

		private void Modify(object sender, RoutedEventArgs e)
		{
			GTAddComponentViewModel model = DataContext as GTAddComponentViewModel;
			if (model == null)
				return;
			// Only the part of the environment entry before the first '|' names the folder. "Prod
			// | C:\pool" gives "Prod" under CadPoolPath.
			String targetDir = Path.Combine(model.CadPoolPath, EnvName.Text.Split('|')[0].Trim());
			if (GTDbWorker.CheckDbLocked(targetDir, "Tellarex_AddComponents_NotPossible"))
				return;
			// The version and component are read here on the UI thread, because the work below
			// runs inside the progress dialog's callback.
			String selectedVersion = (String)InstalledVersionsBox.SelectedItem;
			IGTAddComponent component = ComponentUi.Content as IGTAddComponent;
			GTMessenger.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Upgrade, "Tellarex_Add_Components".GetTranslation(), "",
				() =>
				{
					try
					{
						Logger.Info("Start adding components");
						// The order is revert local repos, apply the component, adjust the layout,
						// then commit. It runs only when targetDir holds a .git folder.
						if (Directory.Exists(Path.Combine(targetDir, ".git")))
							GTGitWorker.RevertAllLocalRepos(targetDir);
						component?.OnDo();
						CheckUpdateToNewLayout(targetDir, selectedVersion);
						if (Directory.Exists(Path.Combine(targetDir, ".git")))
							GTGitWorker.CommitUpdate(targetDir, "Modify settings via TELLAREX");
						Logger.Info("Finished adding components");
						GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
						{
							GTMessenger.Send(new GTAskUserMessage("Dialog_Add_Components_Succ", "Dialog_Add_Components_Succ_Info", null,
								EnvName.Text.Split('|')[0].Trim(), MessageDialogStyle.Affirmative, _ =>
								{
									// Once the user confirms success, the folder view is reloaded
									// and the progress dialog is closed.
									LoadFolder(null, null);
									GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade, null));
								}, GTAskUserMessage.OkCancelDialogSettings));
						});
					}
					catch (Exception ex)
					{
						Logger.Error(ex);
						GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
						{
							GTMessenger.Send(new GTAskUserMessage("Dialog_Add_Components_Failed", "Global_Empty", null,
								ex, MessageDialogStyle.Affirmative, _ => { GTAbstractWizardPage.BackToHome(); },
								GTAskUserMessage.OkCancelDialogSettings));
						});
					}
				}));
		}

		private void NavigateOnStep()
		{
			Int32 page = Step + 1;
			Navigate($"Add_page{page}.html");
		}

		private void NavigationService_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
		{
			if (e.ExtraData == null)
				return;
			GTStoolsMigrationWizardViewModel model = DataContext as GTStoolsMigrationWizardViewModel;
			if (model == null)
				return;
			String envPoolPath = (String)e.ExtraData;

			// ToList copies the list so entries can be removed from AviCadPoolEnvs while looping.
			// If several entries match, the last one stays selected.
			foreach (String cadPoolEnv in model.AviCadPoolEnvs.ToList())
				if (!cadPoolEnv.Trim().StartsWith(envPoolPath + " | "))
					model.AviCadPoolEnvs.Remove(cadPoolEnv);
				else
					EnvName.SelectedItem = cadPoolEnv;
		}

		private void Next(object sender, RoutedEventArgs e)
		{
			// Step one's status is recomputed before UpdateStepsForward decides whether moving on
			// is allowed.
			Validate();
			UpdateStepsForward(BackButton, NextButton, FinishedButton, StoolsMigratorWizard);
			NavigateOnStep();
			StoolsMigratorWizard.HideControlButtons();
		}

		private void SelectedComponentChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			String selected = (sender as System.Windows.Controls.ComboBox)?.SelectedValue as String;
			if (selected == null)
				return;
			GTAddComponentViewModel model = DataContext as GTAddComponentViewModel;
			if (model == null || ComponentUi == null)
				return;
			// The "!= true" comparison treats a null SelectedCadSystem the same as an unknown
			// component key.
			if (model.SelectedCadSystem?.ComponentMap.ContainsKey(selected) != true)
				return;
			ComponentUi.Content = model.SelectedCadSystem?.ComponentMap[selected];
			LoadFolder(sender, e);
		}

		private void SetFinishedBtn(object recipient, TELLAREXComponentToAddInvalid message)
		{
			if (message == null) return;
			// This sets Finish directly from the message, without looking at StepsStati.
			FinishedButton.IsEnabled = message.IsValid;
		}

		private void SetNoComponentTextVisible(String selectedComponent)
		{
			if (ComponentUi == null)
				return;
			ComponentUi.Visibility = Visibility.Hidden;
			// The translated message template receives the translated component name as its
			// argument.
			NoComponentText.Text = "Tellarex_NoComponentFound".GetTranslation(selectedComponent.GetTranslation());
			NoComponentText.Visibility = Visibility.Visible;
		}

		private void Validate()
		{
			GTAddComponentViewModel model = DataContext as GTAddComponentViewModel;
			if (model == null)
				return;
			try
			{
				// A missing version selection becomes "" so the IsEmpty check below treats it as
				// not chosen.
				String newVersion = (String)InstalledVersionsBox.SelectedItem ?? "";
				if (EnvName.Text.IsEmpty())
				{
					StepsStati[0] = GTStepStatus.Invalid;
					return;
				}

				if (!model.InstallDepot.IsEmpty() && !newVersion.IsEmpty())
				{
					// Despite its name, isValid ends up true when either the depot or the
					// version's folder is missing, and that marks the step Invalid. A version
					// missing from AviInstallationsDict throws and lands in the catch.
					Boolean isValid = !Directory.Exists(model.InstallDepot);
					isValid |= !Directory.Exists(Path.Combine(model.InstallDepot, model.AviInstallationsDict[newVersion]));
					StepsStati[0] = isValid ? GTStepStatus.Invalid : GTStepStatus.Valid;
				}
				else
					StepsStati[0] = GTStepStatus.Invalid;
			}
			catch
			{
				StepsStati[0] = GTStepStatus.Invalid;
			}

			// Skipped when the environment name is empty, because of the early return above.
			ValidateSecondStep(this, null);
		}

		private void ValidateSecondStep(object recipient, TellaRexComponentToAddChanged message)
		{
			IGTAddComponent component = ComponentUi.Content as IGTAddComponent;
			if (component == null)
				return;
			// Step two is Valid only if the component exists, is selected and passes its own
			// Validate.
			if (component.ExistsComponent() && component.ComponentSelected())
				StepsStati[1] = component.Validate() ? GTStepStatus.Valid : GTStepStatus.Invalid;
			else
				StepsStati[1] = GTStepStatus.Invalid;
			// Finish is enabled only while neither step is Invalid.
			FinishedButton.IsEnabled = !StepsStati.Contains(GTStepStatus.Invalid);
		}
	}
}
