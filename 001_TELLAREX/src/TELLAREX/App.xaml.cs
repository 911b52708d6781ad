/*
 * Runs application startup in a fixed order. It initializes the dispatcher helper and the app
 * context, which may delay the start, and then sets up the globals. It then builds the NLog
 * configuration, logs a boxed banner and applies the default language and theme. NLog is
 * configured only partway through this method, so messages logged before that point, such as the
 * restart-delay notice, go to whatever configuration NLog had then. Unhandled app-domain
 * exceptions are logged as errors, and a GTShutdownMessage ends the process with exit code 0.
 */
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows;
using GARDENOR.Context;
using TELLAREX.ViewModel;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;
using Shared;
using Shared.Extensions;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.Util;
using Shared.i18n;

namespace TELLAREX;

public partial class App
{
    private static readonly Logger Logger = LogManager.GetLogger(typeof(App).ToString());

    private const string LightThemeXml = "pack://application:,,,/TELLAREX;component/Shared/Themes/LightThemeXml.xaml";
    private const string DarkThemeXml = "pack://application:,,,/TELLAREX;component/Shared/Themes/DarkThemeXml.xaml";

    protected override void OnStartup(StartupEventArgs e)
    {
        GTDispatcherHelper.Initialize();
        // This runs first, so any restart delay happens before the globals, logging and themes are
        // set up.
        GTContextProvider.AppContext.Init();
            
        GTGlobals.Init(LightThemeXml, DarkThemeXml);
        GTGlobals.CmdArgs.CreateCommandLineArgs(Environment.GetCommandLineArgs());

        LoggingConfiguration config = new LoggingConfiguration();

        AsyncTargetWrapper targetPrg = CreateAsyncLogger(Path.Combine(GTAppUtil.GetUserHome(), "tellarex.log"), "Program");
        // With gardenor:debug, Debug level and every logger name go to the file. Otherwise the
        // file only takes Info and above from the TELLAREX, GARDENOR and Shared namespaces.
        if (GTGlobals.CmdArgs.ContainsKey("gardenor:debug"))
        {
            config.AddRule(LogLevel.Debug, LogLevel.Fatal, new ColoredConsoleTarget("logconsole"), "*");
            config.AddRule(LogLevel.Debug, LogLevel.Fatal, targetPrg, "*");
        }
        else
        {
            config.AddRule(LogLevel.Info, LogLevel.Fatal, new ColoredConsoleTarget("logconsole"), "*");
            config.AddRule(LogLevel.Info, LogLevel.Fatal, targetPrg, "TELLAREX.*");
            config.AddRule(LogLevel.Info, LogLevel.Fatal, targetPrg, "GARDENOR.*");
            config.AddRule(LogLevel.Info, LogLevel.Fatal, targetPrg, "Shared.*");
        }
           
        LogManager.Configuration = config;

        // Registered after LogManager.Configuration is assigned, so unhandled exceptions reach the
        // configured console and file targets.
        AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        PrintLogHeader();

        Logger.Info("Start command {0}", string.Join(" ", Environment.GetCommandLineArgs()));

        Logger.Info("Setting language to language {0}", GTLangUtil.GetCurrentCultureName());
        GTLangUtil.SetDefaultLanguage();

        Logger.Info("Setting theme to {0}", GTGlobals.ThemeManager.GetCurrentTheme());
        GTGlobals.ThemeManager.SetDefaultTheme();

        // MainWindow's Window_Closing sends this message, so closing the window ends in
        // Environment.Exit(0) here.
        GTMessenger.Register<GTShutdownMessage>(this, CloseApplication);
        base.OnStartup(e);
    }

    public static bool IsDebugMode()
    {
        return Debugger.IsAttached;
    }

    private static void CloseApplication(object recipient, GTShutdownMessage obj)
    {
        Environment.Exit(0);
    }

    /// <summary>
    /// Wraps a file target in a retrying wrapper (5 retries, 100 ms apart) and then an asynchronous
    /// wrapper, so log writes are queued off the calling thread. Target names come from name:
    /// "Program" gives ProgramFileLogger, ProgramRetry and ProgramAsyncWrapper. Old files are
    /// handled at startup, and at most two date-numbered archives are kept.
    /// </summary>
    public static AsyncTargetWrapper CreateAsyncLogger(
        string file,
        string name)
    {
        var target = new FileTarget(name+"FileLogger")
        {
            FileName = file,
            Layout = new SimpleLayout("${date:format=yyyy-MM-dd HH\\:mm\\:ss.fff} ${level} ${message}"),
            MaxArchiveFiles = 2,
            ArchiveOldFileOnStartup = true,
            ArchiveNumbering = ArchiveNumberingMode.Date,
            BufferSize = 65536,
            DeleteOldFileOnStartup = true
        };

        var wrapper = new RetryingTargetWrapper(name + "Retry", target, 5, 100);
        return new AsyncTargetWrapper(name + "AsyncWrapper", wrapper);
    }

    /// <summary>
    /// This only logs the exception object; it does not stop the runtime from terminating.
    /// </summary>
    private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        Logger.Error(e.ExceptionObject);
    }

    private static bool IsAdministrator()
    {
        return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
    }
        
    /// <summary>
    /// Logs a box 68 characters wide. Each content line starts with "| ", or "* " for the build
    /// line, and centers its text in 64 columns with (64 - length)/2 spaces on each side. It then
    /// pads to 66 characters before the closing " |". For example, a 20-character text gets 22
    /// spaces per side: 2 + 22 + 20 + 22 = 66, so no extra padding is added. A 21-character text
    /// gets 21 per side, making 65, and one space of padding fills the gap.
    /// </summary>
    private static void PrintLogHeader()
    {
        Logger.Info("|{0}|", new string('-', 66));
        Logger.Info("|{0}|", new string(' ', 66));
        Logger.Info("|{0}|", new string(' ', 66));
        string title = "| " + new string(' ', (64 - TELLAREX.Properties.Resources.AppTitle.Length)/2) + TELLAREX.Properties.Resources.AppTitle + new string(' ', (64 - TELLAREX.Properties.Resources.AppTitle.Length)/2);
        Logger.Info("{0}{1} |", title, new string(' ', 66 - title.Length));
        string version = $"Version: {typeof(App).Assembly.GetName().Version}";
        string filepath = Process.GetCurrentProcess().MainModule?.FileName;
        string build = "Build: ";
        // When the main module path can't be read, the build line keeps only the bare "Build: "
        // label.
        if (!filepath.IsEmpty())
        {
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(filepath);
            build = "Build: " + fileVersionInfo.FileVersion;
        }
        string titleVersion = "| " + new string(' ', (64 - version.Length)/2) + version + new string(' ', (64 - version.Length)/2);
        string titleBuild = "* " + new string(' ', (64 - build.Length)/2) + build + new string(' ', (64 - build.Length)/2);
        Logger.Info("{0}{1} |", titleVersion, new string(' ', 66 - titleVersion.Length));
        Logger.Info("{0}{1} |", titleBuild, new string(' ', 66 - titleBuild.Length));
        Logger.Info("|{0}|", new string(' ', 66));
        string mode = $"Mode: {GTAppUtil.GetAppSystemCapitalized()}";
        title = "| " + new string(' ', (64 - mode.Length) / 2) + mode +
                new string(' ', (64 - mode.Length) / 2);
        Logger.Info("{0}{1} |", title, new string(' ', 66 - title.Length));
        Logger.Info("|{0}|", new string(' ', 66));
        string time = $"{DateTime.Now:G}";
        title = "| " + new string(' ', (64 - time.Length) / 2) + time +
                new string(' ', (64 - time.Length) / 2);
        Logger.Info("{0}{1} |", title, new string(' ', 66 - title.Length));
        Logger.Info("|{0}|", new string(' ', 66));
        Logger.Info("|{0}|", new string('-', 66));
    }
}
