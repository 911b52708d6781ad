/*
 * Serves view models to XAML bindings and sets up the shared CommunityToolkit Ioc container. The
 * constructor registers every view model type as a singleton in Ioc.Default, and the main view
 * model is mapped to GTMainViewModel. Properties that call GetService return the one container
 * instance on every read. Properties that call new return a fresh instance on each read,
 * independent of any singleton registered for the same type. Ioc.Default can be configured only
 * once, so a second locator instance throws from its constructor.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using TELLAREX.ViewModel.Controls;
using TELLAREX.ViewModel.Wizard;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Shared.ViewModel;

namespace TELLAREX.ViewModel;

public class GTViewModelLocator
{
    public GTAddComponentViewModel AddComponentViewModel =>
        Ioc.Default.GetService<GTAddComponentViewModel>();

    public GTAddUserToGroupWizardViewModel AddUserToGroupWizardViewModel =>
        new GTAddUserToGroupWizardViewModel();

    public GTCedComponentViewModel CedComponentViewModel =>
        Ioc.Default.GetService<GTCedComponentViewModel>();

    public GTConfigAreaViewModel ConfigAreaViewModel =>
        Ioc.Default.GetService<GTConfigAreaViewModel>();

    /// <summary>
    /// This property and StoolsMigrationWizardViewModel build the same type, differing only in the
    /// constructor flag, and each read yields a separate object.
    /// </summary>
    public GTStoolsMigrationWizardViewModel DbMigrationWizardViewModel =>
        new GTStoolsMigrationWizardViewModel(false);

    public GTEditSynchronizationWizardViewModel EditSynchronizationWizardViewModel =>
        new GTEditSynchronizationWizardViewModel();

    public GTGitCreateWizardViewModel GitCreateWizardViewModel =>
        new GTGitCreateWizardViewModel();

    /// <summary>
    /// Resolves the abstract type, which is registered as GTMainViewModel; the container supplies
    /// its IDialogCoordinator from the DialogCoordinator singleton.
    /// </summary>
    public GTAbstractMainViewModel MainViewModel =>
        Ioc.Default.GetService<GTAbstractMainViewModel>();

    public GTPexMigrationWizardViewModel PexMigrationWizardViewModel =>
        new GTPexMigrationWizardViewModel();

    public GTStageInfoViewModel StageInfoViewModel =>
        Ioc.Default.GetService<GTStageInfoViewModel>();

    public GTStoolsMigrationViewModel StoolsMigrationViewModel =>
        Ioc.Default.GetService<GTStoolsMigrationViewModel>();

    public GTStoolsMigrationWizardViewModel StoolsMigrationWizardViewModel =>
        new GTStoolsMigrationWizardViewModel(true);

    public GTWizardViewModel WizardViewModel =>
        Ioc.Default.GetService<GTWizardViewModel>();

    public GTViewModelLocator()
    {
        // This must run before any GetService-based property is read, because Ioc.Default has no
        // provider until ConfigureServices is called.
        Ioc.Default.ConfigureServices(new ServiceCollection()
            .AddSingleton<IDialogCoordinator, DialogCoordinator>()
            .AddSingleton<GTAbstractMainViewModel, GTMainViewModel>()
            .AddSingleton<GTConfigAreaViewModel>()
            .AddSingleton<GTStageInfoViewModel>()
            .AddSingleton<GTStoolsMigrationViewModel>()
            .AddSingleton<GTWizardViewModel>()
            .AddSingleton<GTStoolsMigrationWizardViewModel>()
            .AddSingleton<GTEditSynchronizationWizardViewModel>()
            .AddSingleton<GTAddComponentViewModel>()
            .AddSingleton<GTAddUserToGroupWizardViewModel>()
            .AddSingleton<GTPexMigrationWizardViewModel>()
            .AddSingleton<GTCedComponentViewModel>()
            .AddSingleton<GTGitCreateWizardViewModel>()
            .BuildServiceProvider());
    }
}
