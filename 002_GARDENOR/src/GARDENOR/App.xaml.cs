using System.Windows;
using CommunityToolkit.Mvvm.DependencyInjection;
using GARDENOR.Comm;
using GARDENOR.Core;
using GARDENOR.Shared.Config;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.ViewModel.Group;
using GARDENOR.ViewModel;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Shared;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.Util;
using Shared.ViewModel;

namespace GARDENOR;

/// <summary>
/// GARDENOR's start: the local config.db brought up to date, the services the view models ask Ioc
/// for, the named-pipe receiver, and the one window.
/// </summary>
public partial class App
{
    private GTCommReceiver _commReceiver;

    protected override void OnStartup(StartupEventArgs e)
    {
        GTDispatcherHelper.Initialize();
        GTGlobals.CmdArgs.CreateCommandLineArgs(Environment.GetCommandLineArgs());
        // Created before anything posts a state, so no state is lost.
        _ = GTGlobals.AppStatus;

        GTConfigDbUpdater.DoWork(GTAppUtil.GetDatabaseFile("config.db", GTAppUtil.GetUserHome(), true));
        GTGlobals.SystemEnv = GTDataBase.GetInstance().GetGlobalSystemEnv();
        GTGlobals.GetSyncServer = GTDataBase.GetInstance().GetSyncServers();
        GTGlobals.UserRights = new GTUserRights(GTDataBase.GetInstance().DatabasePath);

        Ioc.Default.ConfigureServices(new ServiceCollection()
            .AddSingleton<GTProjectRegistry>()
            .AddSingleton<GTRoleProjectViewModel>()
            .AddSingleton<GTProjectGroupEntryViewModel>()
            .AddSingleton<GTUserGroupEntryViewModel>()
            .AddSingleton<GTComputerGroupEntryViewModel>()
            .AddSingleton<GTLdapGroupEntryViewModel>()
            .AddSingleton<GTLdapUserViewModel>()
            .AddSingleton<IDialogCoordinator, DialogCoordinator>()
            .AddSingleton<GTAbstractMainViewModel, GTMainViewModel>()
            .BuildServiceProvider());

        _commReceiver = new GTCommReceiver();

        GTMessenger.Register<GTShutdownMessage>(this, (_, _) =>
        {
            GTMessenger.Send(new GTPreShutdownMessage());
            Shutdown();
        });
        base.OnStartup(e);
        new GTMainWindow().Show();
        // After the window, whose view model shows the first sync's progress.
        Sync.GTFileSyncer.StartSync();
    }
}
