/*
 * Base view model for admin screens that finds installed application folders and pool environments
 * and keeps the bound selections in step with them. Setting InstallDepot lists the installed
 * versions. Setting CadPoolPath lists the pool environments. Setting CurrentEnv first checks
 * whether a git-backed environment needs elevation, then calls GTDbWorker.CheckDbLocked and loads
 * telemetry. FetchBaseData drives this chain by setting InstallDepot and then CadPoolPath, or it
 * falls back to subclass defaults when no install depot is configured. Subclasses supply the
 * restored defaults, telemetry loading and file dialog handling.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows;
using System.Windows.Input;

using TELLAREX.Messages;
using TELLAREX.Worker;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using Shared;
using Shared.Extensions;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.Util;
using Shared.ViewModel;

namespace TELLAREX.ViewModel;

public abstract class GTGenericAdminViewModel : GTBindableBaseNoValidation
{
    /// <summary>
    /// Pool environment entries in the form "folder | Version x", filled by ListAviEnvs and read
    /// back by CurrentEnv.
    /// </summary>
    private List<string> _aviCadPoolEnvs;
    private List<string> _aviInstallations;
    /// <summary>
    /// Maps a product version to its installation folder name; built by ListVersions, and its keys
    /// are the entries of AviInstallations.
    /// </summary>
    private Dictionary<string, string> _aviInstallationsDict;
    private List<string> _aviVersions;

    private string _cadPoolPath;
    private string _currentEnv;
    private string _installDepot;

    private ICommand _textBoxButtonCmdWithParameter;
    private string _version;

    /// <summary>
    /// The running assembly's version as a long, computed once per process and compared against
    /// found versions in CanBeMigrated.
    /// </summary>
    private static readonly long CurrentVersion = GTVersionUtil.VersionToLong(typeof(App).Assembly.GetName().Version.ToString());

    public List<string> AviCadPoolEnvs
    {
        get => _aviCadPoolEnvs;
        set => SetProperty(ref _aviCadPoolEnvs, value);
    }

    public List<string> AviInstallations
    {
        get => _aviInstallations;
        set => SetProperty(ref _aviInstallations, value);
    }

    public Dictionary<string, string> AviInstallationsDict
    {
        get => _aviInstallationsDict;
        set => SetProperty(ref _aviInstallationsDict, value);
    }

    public List<string> AviVersions
    {
        get => _aviVersions;
        set => SetProperty(ref _aviVersions, value);
    }

    public string CadPoolPath
    {
        get => _cadPoolPath;
        set
        {
            // Each assignment relists the pool, even when the value is unchanged, because the
            // SetProperty result is not checked.
            SetProperty(ref _cadPoolPath, value);
            ListAviEnvs(value);
        }
    }

    public string CurrentEnv
    {
        get => _currentEnv;
        set
        {
            // The restart check runs on the incoming value before it is stored, and it may show a
            // message or ask the user to restart elevated.
            var doRestart = CheckRestart(value);
            var originalValue = _currentEnv;
            SetProperty(ref _currentEnv, value);
            // The new value is stored first so the binding sees the change; when a restart was
            // needed, the original value is put back through GTDispatcherHelper so the selection
            // reverts.
            if (doRestart)
            {
                GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    SetProperty(ref _currentEnv, originalValue);

                });
                return;
            }
            if (CadPoolPath.IsEmpty() || _currentEnv.IsEmpty())
            {
                return;
            }
            GTDbWorker.CheckDbLocked(Path.Combine(CadPoolPath, _currentEnv.Split('|')[0].Trim()));
            FetchTelemetry();
        }
    }

    // ReSharper disable once MemberCanBePrivate.Global
    public string InstallDepot
    {
        get => _installDepot;
        set
        {
            // An empty value falls back to GTAppUtil.GetInstallDepot() before it is stored and
            // before the versions are listed.
            value = value.IsEmpty() ? GTAppUtil.GetInstallDepot() : value;
            SetProperty(ref _installDepot, value);
            ListVersions(value);
        }
    }

    public ICommand TextBoxButtonCmdWithParameter
    {
        get
        {
            // Created lazily on first read. A non-string parameter is ignored, and a string
            // parameter is passed to OpenFileDialog.
            return _textBoxButtonCmdWithParameter ?? (_textBoxButtonCmdWithParameter = new GTSimpleCommand
            {
                CanExecuteDelegate = _ => true,
                ExecuteDelegate = x =>
                {
                    if (x is not string strPar)
                    {
                        return;
                    }
                    OpenFileDialog(strPar);
                }
            });
        }
    }

    public string Version
    {
        get => _version;
        set => SetProperty(ref _version, value);
    }


    protected override void ChangeSetting(string propertyName)
    {
    }

    protected abstract void DoRestoreValuesOrDefault(bool ignoreLastSettings);

    protected abstract void FetchTelemetry();

    /// <summary>
    /// Clears the pool list and version, then sets InstallDepot before CadPoolPath so the versions
    /// are listed first and the pool path comes from the same depot. Returns the depot path, or
    /// null after RestoreValuesOrDefaultOrDefault has applied defaults when no depot is configured.
    /// </summary>
    protected virtual string FetchBaseData(bool ignoreLastSettings = false)
    {
        AviCadPoolEnvs = [];
        Version = string.Empty;

        var installDepot = GTAppUtil.GetInstallDepot();
        if (installDepot == null)
        {
            RestoreValuesOrDefaultOrDefault(ignoreLastSettings);
            return null;
        }

        InstallDepot = installDepot;

        var cadPoolPath = string.Empty;
        // The pool is a caddepot folder beside the install depot. When that folder is missing, an
        // empty path is set, and ListAviEnvs turns it into an empty list.
        if (Directory.Exists(Path.Combine(GTPathUtil.GetParentDirectory(GTAppUtil.GetInstallDepot()), "caddepot")))
        {
            cadPoolPath = Path.Combine(GTPathUtil.GetParentDirectory(GTAppUtil.GetInstallDepot()), "caddepot");
        }

        CadPoolPath = cadPoolPath;

        return installDepot;
    }

    /// <summary>
    /// Builds "folder | Version productVersion" entries for subfolders that hold software\GARDENOR.exe.
    /// A missing folder gives an empty list.
    /// </summary>
    protected virtual void ListAviEnvs(string path)
    {
        if (!Directory.Exists(path))
        {
            AviCadPoolEnvs = [];
            return;
        }

        var pools = Directory.GetDirectories(path).Where(stage => File.Exists(Path.Combine(stage, "software", "GARDENOR.exe"))).Select(stage => (stage, vInfo: FileVersionInfo.GetVersionInfo(Path.Combine(stage, "software", "GARDENOR.exe")))).Select(a => Path.GetFileName(a.stage) + " | Version " + a.vInfo.ProductVersion).ToList();

        AviCadPoolEnvs = pools;
    }

    protected abstract void OpenFileDialog(string s);

    protected static string OpenFolderDialog(string rootDir)
    {
        var dialog = new OpenFolderDialog
        {
            InitialDirectory = rootDir,
            Multiselect = false
        };
        // ShowDialog returns a nullable bool, so only true yields the chosen folder; cancel or
        // close gives null.
        return dialog.ShowDialog() != true ? null : dialog.FolderName;
    }

    private static bool CanBeMigrated(string productVersion)
    {
        if (GTVersionUtil.VersionToLong(productVersion) < GTVersionUtil.VersionToLong("11.0.0.0"))
        {
            return false;
        }

        if (CurrentVersion >= GTVersionUtil.VersionToLong(productVersion))
        {
            return true;
        }

        GTMessenger.Send(new TellaRexAddAppStatus(AppStatus.TellaRexAppStates.VersionsWarning));

        return GTGlobals.CmdArgs.ContainsKey("gardenor:inneose509");
    }


    /// <summary>
    /// Returns true when the caller must undo the selection, which is when the environment has a
    /// .git folder and the process is not elevated. With a debugger attached it only warns;
    /// otherwise it offers an elevated restart. True is returned whatever the user answers.
    /// </summary>
    private bool CheckRestart(string env)
    {
        if (CadPoolPath.IsEmpty() || env.IsEmpty())
        {
            return false;
        }

        if (!Directory.Exists(Path.Combine(Path.Combine(CadPoolPath, env.Split('|')[0].Trim()), ".git")) || IsAdministrator())
        {
            return false;
        }

        if (Debugger.IsAttached)
        {
            MessageBox.Show("TELLAREX needs administration rights.", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
            return true;
        }

        RestartAsAdmin();
        return true;
    }

    private static bool IsAdministrator()
    {
        return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
    }

    /// <summary>
    /// Maps each product version to a folder name and lists the versions newest first. A new
    /// dictionary is assigned, so the change is announced.
    /// </summary>
    private void ListVersions(string path)
    {
        if (!Directory.Exists(path))
        {
            AviInstallationsDict = [];
            AviInstallations = [];
            return;
        }

        var dict = new Dictionary<string, string>();
        var l = new List<string>();
        // The Where clauses are evaluated lazily while the loop runs, so the ContainsKey test sees
        // versions added in earlier iterations. For a duplicate product version, the first folder
        // in directory order wins.
        foreach (var gardenor in Directory.GetDirectories(path).Where(stage => File.Exists(Path.Combine(stage, "software", "GARDENOR.exe"))).Select(stage => (stage, vInfo: FileVersionInfo.GetVersionInfo(Path.Combine(stage, "software", "GARDENOR.exe")))).Where(gardenor => !dict.ContainsKey(gardenor.vInfo.ProductVersion) && CanBeMigrated(FileVersionInfo.GetVersionInfo(Path.Combine(gardenor.stage, "software", "GARDENOR.exe")).ProductVersion)))
        {
            dict[gardenor.vInfo.ProductVersion] = Path.GetFileName(gardenor.stage);
            l.Add(gardenor.vInfo.ProductVersion);
        }

        l.Sort(SortByVersion);

        AviInstallationsDict = dict;
        AviInstallations = l;
    }

    private static void RestartAsAdmin()
    {
        // The restart happens only if the user confirms. The current executable is started with
        // the runas verb, which needs UseShellExecute, and the app shuts down only after
        // Process.Start returns. If starting fails, for example when elevation is declined, a
        // warning is shown and the app keeps running.
        GTMessenger.Send(new GTAskUserMessage("Global_Warning", "Tellarex_NeedAdminRights_Git", MessageDialogStyle.AffirmativeAndNegative, ret =>
        {
            if (ret != MessageDialogResult.Affirmative)
            {
                return;
            }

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
                Application.Current.Shutdown();
            }
            catch (Exception)
            {
                MessageBox.Show("TELLAREX needs administration rights.", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }, GTAskUserMessage.YesNoAbortDialogSettings));
    }

    private void RestoreValuesOrDefaultOrDefault(bool ignoreLastSettings)
    {
        // The depot path is read again here. When it is still null, Directory.Exists is false and
        // the pool list is cleared before the subclass restores its defaults.
        CadPoolPath = GTAppUtil.GetInstallDepot();

        DoRestoreValuesOrDefault(ignoreLastSettings);
    }

    private static int SortByVersion(string x, string y)
    {
        // The operands are swapped, so higher VersionToLong values sort first.
        return GTVersionUtil.VersionToLong(y).CompareTo(GTVersionUtil.VersionToLong(x));
    }
}
