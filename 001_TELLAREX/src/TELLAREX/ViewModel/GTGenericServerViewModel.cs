/*
 * Adds license, sync and telemetry settings to the admin view model and fills them with defaults
 * once the base data is loaded. FetchBaseData lets the base class set CadPoolPath first. If that
 * path lies on a network drive it becomes the sync server; otherwise the sync server is a caddepot
 * share on this machine. The telemetry flag is read from the database for the selected
 * environment.
 */
using System;
using System.IO;
using System.Linq;

using TELLAREX.Worker;
using Shared;
using Shared.Extensions;
using Shared.Util;

namespace TELLAREX.ViewModel;

public abstract class GTGenericServerViewModel : GTGenericAdminViewModel
{
    /// <summary>
    /// Configuration key under which LicenseServer is saved.
    /// </summary>
    protected const string LicServerConst = "LicServer";
    protected string _gitServer;
    private string _licenseServer;
    private string _syncDestination;
    private int _syncInterval;
    private string _syncServer;
    private string _syncServerName;
    private bool _telemetryActive;

    public string GitServer
    {
        get => _gitServer;
        set => SetProperty(ref _gitServer, value);
    }

    // ReSharper disable once MemberCanBePrivate.Global
    public string LicenseServer
    {
        get => _licenseServer;
        set
        {
            // The property is updated before the save. Any exception from the config store is
            // swallowed, so a failed save leaves the value shown but not stored.
            SetProperty(ref _licenseServer, value);
            // ReSharper disable once EmptyGeneralCatchClause
            try
            {
                GTGlobals.Config.Set(LicServerConst, value);
            }
            catch
            {
            }
        }
    }

    public string SyncDestination
    {
        get => _syncDestination;
        set => SetProperty(ref _syncDestination, value);
    }

    public int SyncInterval
    {
        get => _syncInterval;
        set => SetProperty(ref _syncInterval, value);
    }

    public string SyncServer
    {
        get => _syncServer;
        set
        {
            SetProperty(ref _syncServer, value);
            // The name is the first non-empty backslash segment. For \\host\caddepot the split
            // gives "", "", "host" and "caddepot", so the name is host.
            SyncServerName = value.Split('\\').FirstOrDefault(x => !x.IsEmpty());
        }
    }

    public string SyncServerName
    {
        get => _syncServerName;
        set => SetProperty(ref _syncServerName, value);
    }

    public bool TelemetryActive
    {
        get => _telemetryActive;
        set => SetProperty(ref _telemetryActive, value);
    }

    protected override void DoRestoreValuesOrDefault(bool ignoreLastSettings)
    {
        // With ignoreLastSettings both fields are blanked; otherwise they point at this machine's
        // caddepot share.
        SyncServer = ignoreLastSettings ? string.Empty : @"\\" + Environment.MachineName + @"\caddepot";
        SyncServerName = ignoreLastSettings ? string.Empty : Environment.MachineName;
    }

    protected override string FetchBaseData(bool ignoreLastSettings = false)
    {
        // The base call must run first because it sets CadPoolPath, which the network-drive check
        // below reads.
        var installDepot = base.FetchBaseData(ignoreLastSettings);
        SyncDestination = ignoreLastSettings ? string.Empty : @"C:\cadpool";
        // The interval defaults to 240 and telemetry to on, whatever ignoreLastSettings is.
        SyncInterval = 240;
        TelemetryActive = true;

        if (!CadPoolPath.IsEmpty() && GTDriveUtil.GetPathDriveType(CadPoolPath) == DriveType.Network)
        {
            SyncServer = CadPoolPath;
            SyncServerName = SyncServer.Split('\\').FirstOrDefault(x => !x.IsEmpty());
            return installDepot;
        }

        SyncServer = ignoreLastSettings ? string.Empty : @"\\" + Environment.MachineName + @"\caddepot";
        SyncServerName = ignoreLastSettings ? string.Empty : Environment.MachineName;

        return installDepot;
    }

    protected override void FetchTelemetry()
    {
        if (CadPoolPath.IsEmpty() || CurrentEnv.IsEmpty())
        {
            return;
        }

        // The environment folder is the trimmed part of CurrentEnv before the bar, combined with
        // the pool path.
        TelemetryActive = GTDbWorker.GetTelemetry(Path.Combine(CadPoolPath, CurrentEnv.Split('|')[0].Trim()));
    }
}
