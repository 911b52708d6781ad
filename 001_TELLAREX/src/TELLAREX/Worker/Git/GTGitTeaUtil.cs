/*
 * Sets up a local Gitea server from the install depot's git_latest folder. AddToSystemPath appends
 * a folder to the machine-wide Path and notifies running programs. CreateWindowsService uses sc to
 * register gitea.exe as a Windows service and set it to delayed automatic start. It then runs a
 * firewall PowerShell script with GIT_LATEST pointing at that folder and starts the service.
 * Writing the HKLM key and creating services require administrator rights.
 */
using Microsoft.Win32;

using NLog;

using Shared.Util;

using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace TELLAREX.Worker.Git;

internal static class GTGitTeaUtil
{
    private static readonly Logger Logger = LogManager.GetLogger(typeof(App).ToString());

    /// <summary>
    /// Win32 values for broadcasting to all top-level windows, for the settings-change message, and
    /// for skipping hung windows.
    /// </summary>
    private const int HWND_BROADCAST = 0xFFFF;

    private const int WM_SETTINGCHANGE = 0x001A;

    private const uint SMTO_ABORTIFHUNG = 0x0002;

    [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
    private static extern bool SendMessageTimeout(
        IntPtr hWnd,
        uint Msg,
        UIntPtr wParam,
        string lParam,
        uint fuFlags,
        uint uTimeout,
        out UIntPtr lpdwResult);

    public static void AddToSystemPath(string newPath)
    {
        // The key is opened writable; if it is missing, nothing is changed.
        using (var envKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Session Manager\Environment", true))
        {
            if (envKey == null)
            {
                return;
            }

            // DoNotExpandEnvironmentNames keeps entries such as %SystemRoot% unexpanded, so
            // writing the value back as ExpandString preserves them.
            var currentPath = (string)envKey.GetValue("Path", string.Empty, RegistryValueOptions.DoNotExpandEnvironmentNames);

            // This is a plain substring test, so a path that occurs inside a longer entry counts
            // as present and is not added.
            if (currentPath.Contains(newPath))
            {
                return;
            }
            // Appended after a semicolon, so an empty Path becomes ";" followed by the new folder.
            var newPathValue = currentPath + ";" + newPath;
            envKey.SetValue("Path", newPathValue, RegistryValueKind.ExpandString);

            // Broadcasts WM_SETTINGCHANGE with "Environment" so listening programs reload their
            // environment. Hung windows are skipped, and the call waits at most 5000 ms per
            // window.
            SendMessageTimeout((IntPtr)HWND_BROADCAST, WM_SETTINGCHANGE, UIntPtr.Zero,            "Environment", SMTO_ABORTIFHUNG, 5000, out _);
        }
    }

    public static void CreateWindowsService()
    {
        var gitLatestFolder = Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest");
        var giteaExe = Path.Combine(gitLatestFolder, "gitea.exe");

        // sc expects "binPath= " with a space after the equals sign. The exe path is quoted so
        // that spaces in the install depot survive, once for sc and once in the stored path.
        var scPsiCreate = new ProcessStartInfo
        {
            FileName = "sc",
            Arguments = "create \"GENIUS TOOLS Starter Gitea\" binPath= \"\\\"" + giteaExe + "\\\"\"",
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
            CreateNoWindow = true
        };

        using (var scProc = new Process
        {
            StartInfo = scPsiCreate
        })
        {
            scProc.Start();

            // Both streams are read to the end before WaitForExit, so sc cannot block on a full
            // output pipe.
            var createOutput = scProc.StandardOutput.ReadToEnd();
            var createError = scProc.StandardError.ReadToEnd();

            scProc.WaitForExit();

            Logger.Info($"Output: {createOutput}");
            if (!string.IsNullOrEmpty(createError))
            {
                Logger.Error($"Error: {createError}");
            }

            var scPsiConfig = new ProcessStartInfo
            {
                FileName = "sc",
                Arguments = "config \"GENIUS TOOLS Starter Gitea\" start= delayed-auto",
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            // From here on, the config step, the firewall script and the service start are
            // launched one after another without waiting for any of them to finish.
            using (var cmdProc = new Process {StartInfo = scPsiConfig})
            {
                cmdProc.Start();


                var psFilePath = Path.Combine(GTAppUtil.GetRootDir(), "scripts", "gardenor_gitea_firewall_entries.ps1");

                using var powerShellProcess = new Process();

                // The script receives the Gitea folder through the GIT_LATEST environment
                // variable.
                powerShellProcess.StartInfo.Environment["GIT_LATEST"] = gitLatestFolder;
                powerShellProcess.StartInfo.FileName = "powershell.exe";
                powerShellProcess.StartInfo.Arguments = "-NoProfile -ExecutionPolicy Bypass -File \"" + psFilePath + "\"";
                powerShellProcess.StartInfo.UseShellExecute = false;
                powerShellProcess.StartInfo.CreateNoWindow = true;
                powerShellProcess.StartInfo.Verb = "runas";


                // A failure to start PowerShell is ignored, and the service start still follows.
                try
                {
                    powerShellProcess.Start();
                }
                catch
                {
                    // ignored
                }

                var scPsiStart = new ProcessStartInfo
                {
                    FileName = "sc",
                    Arguments = "start \"GENIUS TOOLS Starter Gitea\"",
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (var startProc = new Process {StartInfo = scPsiStart})
                {
                    startProc.Start();
                }
            }
        }
    }
}
