/*
 * Sets up NLog so Info through Fatal messages go both to a colored console and to an asynchronous,
 * retrying file target. It also provides an unhandled-exception handler that appends straight to
 * the default log file. ConfigureLogging assigns a new LogManager.Configuration, so calling it
 * again drops the earlier rules.
 */
using System;
using System.Globalization;
using System.IO;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;

namespace dalsavik.Logging
{
    public static class GTLogConfiguration
    {
        public const string LogFile = "gardenor-service.log";

        public static void ConfigureLogging(string logFileName = null)
        {
            // A null argument falls back to the LogFile name.
            var file = logFileName ?? LogFile;
            var config = new LoggingConfiguration();
            var fileAsync = CreateAsyncLogger(file, "Program");
            config.AddRule(LogLevel.Info, LogLevel.Fatal, new ColoredConsoleTarget("logconsole"));
            config.AddRule(LogLevel.Info, LogLevel.Fatal, fileAsync);
            LogManager.Configuration = config;
        }

        /// <summary>
        /// Global Exception Handler
        /// </summary>
        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var ex = e.ExceptionObject as Exception;
            // Appends with a plain StreamWriter under the application base directory instead of
            // going through NLog, and always uses LogFile even when ConfigureLogging was given
            // another name.
            using (var sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogFile), true))
            {
                sw.WriteLine("-----------------------------------------------------------------------------");
                sw.WriteLine("Date : " + DateTime.Now.ToString(CultureInfo.InvariantCulture));
                sw.WriteLine();
                // Walks the InnerException chain, writing type, message and stack trace for each
                // level; if ExceptionObject is not an Exception, ex is null and only the header
                // lines are written.
                while (ex != null)
                {
                    sw.WriteLine(ex.GetType().FullName);
                    sw.WriteLine("Message : " + ex.Message);
                    sw.WriteLine("StackTrace : " + ex.StackTrace);

                    ex = ex.InnerException;
                }
            }
        }

        private static AsyncTargetWrapper CreateAsyncLogger(string file, string name)
        {
            // At startup the previous log is archived and then deleted, and at most two rolling
            // archives are kept; target names are built from the name argument.
            var fileTarget = new FileTarget(name + "FileLogger")
            {
                FileName = file,
                MaxArchiveFiles = 2,
                ArchiveNumbering = ArchiveNumberingMode.Rolling,
                Layout = new SimpleLayout("${date:format=yyyy-MM-dd HH\\:mm\\:ss.fff} ${level} ${message}"),
                ArchiveOldFileOnStartup = true,
                BufferSize = 65536,
                DeleteOldFileOnStartup = true
            };

            // The retry wrapper sits inside the async wrapper, so the up to 5 retries with 100 ms
            // pauses run on the background writer rather than on the thread that logs.
            var retryWrapper = new RetryingTargetWrapper(name + "Retry", fileTarget, 5, 100);
            var asyncTarget = new AsyncTargetWrapper(name + "AsyncWrapper", retryWrapper);
            return asyncTarget;
        }
    }
}
