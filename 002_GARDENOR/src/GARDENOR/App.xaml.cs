using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.DependencyInjection;
using GARDENOR.Comm;
using GARDENOR.Context;
using GARDENOR.Core;
using GARDENOR.Shared.Config;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.Messages;
using GARDENOR.Shared.ViewModel.Group;
using GARDENOR.Sync;
using GARDENOR.ViewModel;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using NLog;
using NLog.Config;
using Shared;
using Shared.AppStatus;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.Util;
using Shared.ViewModel;

namespace GARDENOR;

/// <summary>
/// GARDENOR's start: its logs, the local config.db brought up to date, the services the view models
/// ask Ioc for, the named-pipe receiver, and the one window.
/// </summary>
public partial class App
{
    /// <summary>
    /// The sync's log (log4net) in the user's home.
    /// </summary>
    internal const string SyncLogfileName = "gardenor-sync.log";

    /// <summary>
    /// How long a restarted GARDENOR waits for this one to end (gardenor:restartDelay, in ms).
    /// </summary>
    private const int RestartDelay = 3000;

    private static readonly Logger Logger = LogManager.GetLogger(typeof(App).ToString());
    private GTCommReceiver _commReceiver;

    protected override void OnStartup(StartupEventArgs e)
    {
        GTDispatcherHelper.Initialize();
        GTContextProvider.AppContext.Init();
        GTGlobals.CmdArgs.CreateCommandLineArgs(Environment.GetCommandLineArgs());

        // As TELLAREX's App: one NLog file in the user's home, everything with gardenor:debug.
        GTAbstractGlobals.LogfileName = "gardenor.log";
        var config = new LoggingConfiguration();
        config.AddRule(GTGlobals.CmdArgs.ContainsKey("gardenor:debug") ? NLog.LogLevel.Debug : NLog.LogLevel.Info, NLog.LogLevel.Fatal,
            TELLAREX.App.CreateAsyncLogger(Path.Combine(GTAppUtil.GetUserHome(), GTAbstractGlobals.LogfileName), "Program"));
        LogManager.Configuration = config;
        // The sync classes log through log4net: one file appender, opened F3.
        var syncLog = new FileAppender { File = Path.Combine(GTAppUtil.GetUserHome(), SyncLogfileName), Layout = new PatternLayout("%date %level %message%newline") };
        syncLog.ActivateOptions();
        BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(App).Assembly), syncLog);
        DispatcherUnhandledException += App_DispatcherUnhandledException;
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
        Ioc.Default.GetService<GTProjectRegistry>().Fetch();

        _commReceiver = new GTCommReceiver();
        GTMessenger.Register<GTStopMessengerMsg>(this, (_, _) => _commReceiver.Dispose());
        GTMessenger.Register<GTDoRestartMessage>(this, (_, _) => GTDispatcherHelper.CheckBeginInvokeOnUI(Restart));

        GTMessenger.Register<GTShutdownMessage>(this, (_, _) =>
        {
            GTMessenger.Send(new GTPreShutdownMessage());
            Shutdown();
        });
        base.OnStartup(e);
        new GTMainWindow().Show();
        // After the window, whose view model shows the first sync's progress.
        GTFileSyncer.StartSync();
    }

    /// <summary>
    /// Logged, and told the user, so that the program goes on (e.g. after a stored LDAP query with a bad
    /// filter).
    /// </summary>
    private static void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
    {
        Logger.Error(e.Exception);
        GTMessenger.Send(new GTAskUserMessage("Global_Error", e.Exception.Message));
        e.Handled = true;
    }

    /// <summary>
    /// GARDENOR anew with the same arguments, waiting for this one to end: after a sync that asked for
    /// it the other side's (GTFileSyncer.OtherSide), else this one.
    /// </summary>
    private void Restart()
    {
        Process.Start(GTGlobals.AppStatus.Contains(GTAppStates.NeedsRestart) ? GTFileSyncer.OtherSide : Environment.ProcessPath,
            Environment.GetCommandLineArgs().Skip(1).Append($"gardenor:restartDelay={RestartDelay}"));
        GTMessenger.Send(new GTShutdownMessage());
    }
}
