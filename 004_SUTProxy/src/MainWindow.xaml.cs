/*
 * Shows a window that launches Gardenor locally, installs it from the server copy, or starts a
 * bundled SUT client. Each launch goes through StartThread: it writes a temporary batch file that
 * changes to the current directory and calls the target with this process's own command-line
 * arguments, runs it hidden, then ends this process. QuoteForBatch escapes each argument for that
 * batch line. Field initializers read App's static paths, so App.OnStartup must have filled them
 * first.
 */
using ControlzEx.Theming;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows;

namespace SUT_Proxy
{
    public partial class MainWindow
    {
        /// <summary>
        /// These are read during construction, so App.OnStartup must fill the paths first. A folder
        /// gets "software\GARDENOR.exe" appended, so "C:\cadpool" becomes "C:\cadpool\software\GARDENOR.exe".
        /// A path already ending in GARDENOR.exe, in any letter case, is used as given.
        /// </summary>
        readonly string _pathToLocalGardenor = 
            App.PathToGardenor.EndsWith("GARDENOR.exe", StringComparison.OrdinalIgnoreCase) ? 
                App.PathToGardenor : Path.Combine(App.PathToGardenor, "software", "GARDENOR.exe");
        
        /// <summary>
        /// Uses the same rule as the local path, applied to the server path.
        /// </summary>
        readonly string _pathToServerGardenor = 
            App.ServerPathToGardenor.EndsWith("GARDENOR.exe", StringComparison.OrdinalIgnoreCase) ?
                App.ServerPathToGardenor : Path.Combine(App.ServerPathToGardenor, "software", "GARDENOR.exe");
        
        public MainWindow()
        {
            InitializeComponent();
            ThemeManager.Current.ThemeSyncMode = ThemeSyncMode.SyncWithAppMode;
            ThemeManager.Current.SyncTheme();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            
            // Keeps the label's designed text when the file held no message lines.
            if (!string.IsNullOrEmpty(App.Message))
            {
                msgLabel.Text = App.Message;
            }
            
            // A local Gardenor offers Start; otherwise the server copy must exist so Install has
            // something to run, and if neither exists the process exits.
            if (File.Exists(_pathToLocalGardenor))
            {
                Install.Visibility = Visibility.Hidden;
                Start.Visibility = Visibility.Visible;
            }
            else
            {
                if (!File.Exists(_pathToServerGardenor))
                {
                    MessageBox.Show("Please configure environmentCaddepot in userMessage.txt \n to your caddepot.");
                    Environment.Exit(0);
                }
                Install.Visibility = Visibility.Visible;
                Start.Visibility = Visibility.Hidden;
            }
        }

        void StartGardenor(object sender, RoutedEventArgs e)
        {
            // GetCommandLineArgs includes this program's own path first, so the launched program
            // receives it as its first argument.
            StartThread(_pathToLocalGardenor, string.Join(" ", Array.ConvertAll(Environment.GetCommandLineArgs(), QuoteForBatch)));
        }

        void StartSut(object sender, RoutedEventArgs e)
        {
            // The client is expected next to this executable.
            StartThread(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sut_wf_client_old.exe"), string.Join(" ", Array.ConvertAll(Environment.GetCommandLineArgs(), QuoteForBatch)));
        }

        /// <summary>
        /// Wraps an argument in quotes for a batch "call" line. Backslashes are counted and written
        /// only when the next character is known: doubled before a quote or caret, and doubled at
        /// the end because the closing quote follows. A quote becomes a doubled quote, and percent
        /// signs are quadrupled because the batch line and "call" each halve them. For example,
        /// C:\dir\ becomes "C:\dir\\" and a"b becomes "a""b".
        /// </summary>
        private static string QuoteForBatch(string arg)
        {
            var sb = new StringBuilder("\"");
            var backslashes = 0;
            foreach (var c in arg)
            {
                if (c == '\\') { backslashes++; continue; }
                sb.Append('\\', (c == '"' || c == '^') ? backslashes * 2 : backslashes);
                backslashes = 0;
                if (c == '"') sb.Append("\"\"");
                else if (c == '%') sb.Append("%%%%");
                else if (c == '^') sb.Append("\"^^\"");
                else sb.Append(c);
            }
            sb.Append('\\', backslashes * 2);
            return sb.Append('"').ToString();
        }

        void CloseApp(object sender, RoutedEventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Minimizes the window, writes and runs the batch file, then exits, so the launched
        /// program outlives this window.
        /// </summary>
        void StartThread(string app, string cmdArgs)
        {
            WindowState = WindowState.Minimized;
            // GetTempFileName creates the file on disk, so it is deleted and its name serves the batch file.
            var fileName = Path.GetTempFileName();
            // Replace changes every ".tmp" in the full path, not only the extension.
            var fileName2 = fileName.Replace(".tmp", ".bat");
            File.Delete(fileName);
            using (TextWriter tr = new StreamWriter(fileName2, false, Encoding.ASCII, 65536))
            {
                tr.WriteLine("@echo off");
                tr.WriteLine("cd /D " + Environment.CurrentDirectory);
                tr.WriteLine("call \"" + app + "\" " + cmdArgs);
            }
            // The arguments are also passed to the batch file itself, while the call line already
            // holds them.
            Process.Start(new ProcessStartInfo(fileName2) { CreateNoWindow = true, UseShellExecute = false, Arguments = cmdArgs, WorkingDirectory = Environment.CurrentDirectory  });
            // The batch file is kept for one second after the start before it is deleted.
            Thread.Sleep(1000);
            File.Delete(fileName2);
            Environment.Exit(0);
        }

        private void InstallGardenor(object sender, RoutedEventArgs e)
        {
            // Runs the server copy of Gardenor through the same batch path as a local start.
            StartThread(_pathToServerGardenor, string.Join(" ", Array.ConvertAll(Environment.GetCommandLineArgs(), QuoteForBatch)));
        }
    }
}
