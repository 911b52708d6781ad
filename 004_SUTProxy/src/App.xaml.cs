/*
 * Reads userMessage.txt from the program folder at startup and splits it into a display message
 * and two Gardenor paths held in static fields. Each line is checked by prefix: "message" lines
 * add their text, "environmentCadpool" sets the local path, "environmentCaddepot" sets the server
 * path, and any other line is added to the message whole. A missing file, an empty path or an
 * unchanged placeholder path shows a notice and ends the process. MainWindow reads these fields,
 * so this must run before the window is built.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;

namespace SUT_Proxy
{
    public partial class App
    {
        public static string Message = string.Empty;
        public static string PathToGardenor = string.Empty;
        public static string ServerPathToGardenor = string.Empty;
        
        protected override void OnStartup(StartupEventArgs e)
        {
            // The file is looked up beside the executable, not in the current working directory.
            var message = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "userMessage.txt");
            if (!File.Exists(message))
            {
                MessageBox.Show("userMessage.txt is missing.");
                Environment.Exit(0);
            }
            var lines = File.ReadLines(message);
            var sb = new StringBuilder();
            foreach (var line in lines)
            {
                if (line.StartsWith("message"))
                {
                    // Substring skips the 7-letter key plus one separator, so "message=Hello" adds
                    // "Hello".
                    sb.Append(line.Substring(8)).Append("\r\n");
                }
                else if (line.StartsWith("environmentCadpool"))
                {
                    // The key has 18 letters, so 19 drops it and one separator; a repeated key
                    // keeps the last value.
                    SetPathToGardenor(line.Substring(19));
                }
                else if (line.StartsWith("environmentCaddepot"))
                {
                    SetServerPathToGardenor(line.Substring(20));
                }
                else
                {
                    sb.Append(line).Append("\r\n");
                }
            }

            // Rejects the template's sample value, recognised by the text "for example".
            if (string.IsNullOrEmpty(PathToGardenor) || PathToGardenor.Contains("for example"))
            {
                MessageBox.Show("Please configure environmentCadpool in userMessage.txt \n to your local cadpool.");
                Environment.Exit(0);
            }
            
            // The literal stands for a UNC path starting with two backslashes and "yourserver",
            // the template's placeholder.
            if (string.IsNullOrEmpty(ServerPathToGardenor) || ServerPathToGardenor.Contains("\\\\yourserver"))
            {
                MessageBox.Show("Please configure environmentCaddepot in userMessage.txt \n to your caddepot.");
                Environment.Exit(0);
            }

            // Reached only when both paths passed, since each failing check exits first.
            Message = sb.ToString();
        }

        static void SetPathToGardenor(string s)
        {
            PathToGardenor = s;
        }

        static void SetServerPathToGardenor(string s)
        {
            ServerPathToGardenor = s;
        }
    }
}
