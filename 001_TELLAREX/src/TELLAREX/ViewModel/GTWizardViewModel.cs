/*
 * Provides a delegate-based WPF command and a view model whose single command navigates to wizard
 * pages. The command parameter names the wizard to open. Creating a git repository also needs an
 * elevated process, and without one the user is offered a restart with administrator rights.
 */
using System;
using System.Windows;
using MahApps.Metro.Controls.Dialogs;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Navigation;
using Shared.Util;
using Shared.ViewModel;
using System.Diagnostics;
using System.Security.Principal;


namespace TELLAREX.ViewModel
{
    /// <summary>
    /// Wraps two delegates as an ICommand so view models can supply their logic inline.
    /// </summary>
    public class GTSimpleCommand : System.Windows.Input.ICommand
    {
        public System.Predicate<object> CanExecuteDelegate { get; set; }
        public System.Action<object> ExecuteDelegate { get; set; }

        public bool CanExecute(object parameter)
        {
            // A missing predicate means the command can always run.
            return this.CanExecuteDelegate == null || this.CanExecuteDelegate(parameter);
        }

        public event System.EventHandler CanExecuteChanged
        {
            // Handlers are attached to CommandManager.RequerySuggested, so WPF re-evaluates
            // CanExecute on its own triggers and nothing here raises the event.
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            // Without a delegate, Execute does nothing.
            if (ExecuteDelegate != null) this.ExecuteDelegate(parameter);
        }
    }

    public class GTWizardViewModel : GTBindableBaseNoValidation
    {
        private GTSimpleCommand _openWizard;

        public GTSimpleCommand OpenWizard
        {
            get => _openWizard;
            set => SetProperty(ref _openWizard, value);
        }


        public GTWizardViewModel()
        {
            // A non-string parameter or an unknown wizard name does nothing.
            OpenWizard = new GTSimpleCommand()
            {
                CanExecuteDelegate = (_) => true,
                ExecuteDelegate = x =>
                {
                    if (x is not string strPar)
                    {
                        return;
                    }

                    switch (strPar)
                    {
                        case "Create":
                            GTNavigation.Navigate(new Uri("UI/Wizard/GTCreateStageWizard.xaml", UriKind.RelativeOrAbsolute));
                            break;
                        case "Update":
                            GTNavigation.Navigate(new Uri("UI/Wizard/GTUpdateStageWizard.xaml", UriKind.RelativeOrAbsolute));
                            break;
                        case "Void":
                            GTNavigation.Navigate(new Uri("UI/Wizard/GTModifyWizard.xaml", UriKind.RelativeOrAbsolute));
                            break;
                        case "AddData":
                            GTNavigation.Navigate(new Uri("UI/Wizard/GTAddComponentWizard.xaml", UriKind.RelativeOrAbsolute));
                            break;
                        case "AddAdministrator":
                            GTNavigation.Navigate(new Uri("UI/Wizard/GTAddAdministratorWizard.xaml", UriKind.RelativeOrAbsolute));
                            break;
                        case "PexMigration":
                            GTNavigation.Navigate(new Uri("UI/Wizard/GTPexMigrationWizard.xaml", UriKind.RelativeOrAbsolute));
                            break;
                        case "CreateGitRepo":
                        {
                            // Only this wizard requires elevation. Under a debugger it warns and
                            // stays put; otherwise it offers a restart. In either case it does not
                            // navigate.
                            if (!IsAdministrator())
                            {
                                if (Debugger.IsAttached)
                                {
                                    MessageBox.Show("TELLAREX needs administration rights.", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return;
                                }

                                RestartAsAdmin();
                                return;
                            }

                            GTNavigation.Navigate(new Uri("UI/Wizard/GTCreateGitWizard.xaml", UriKind.RelativeOrAbsolute));
                            break;
                        }
                    }
                }
            };
        }

        protected override void ChangeSetting(string propertyName)
        {
        }

        private static bool IsAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        private static void RestartAsAdmin()
        {
            // The elevated restart is attempted only when the user answers affirmatively.
            GTMessenger.Send(new GTAskUserMessage("Global_Warning", "Tellarex_NeedAdminRights_Git", MessageDialogStyle.AffirmativeAndNegative, (ret) =>
            {
                if (ret != MessageDialogResult.Affirmative)
                {
                    return;
                }

                // UseShellExecute is needed for the runas verb to request elevation. If the main
                // module path is null, the InvalidOperationException is thrown here, outside the
                // try below.
                var startInfo = new ProcessStartInfo
                {
                    FileName = Process.GetCurrentProcess().MainModule?.FileName ?? throw new InvalidOperationException(),
                    UseShellExecute = true,
                    WorkingDirectory = Environment.CurrentDirectory,
                    Verb = "runas"
                };

                try
                {
                    Process.Start(startInfo);
                    // Shutdown runs only after Process.Start returns without throwing. A failed or
                    // declined elevation lands in the catch, and the app keeps running.
                    Application.Current.Shutdown();
                }
                catch (Exception)
                {
                    MessageBox.Show("TELLAREX needs administration rights.", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                }

            }, GTAskUserMessage.YesNoAbortDialogSettings));
        }
    }
}
