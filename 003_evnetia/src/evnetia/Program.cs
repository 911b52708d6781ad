/*
 * Hosts the watchers as a Windows service. Main hands a single GTStarterService to the service
 * control manager. OnStart configures logging and routes unhandled exceptions to the logger before
 * creating the controller, which starts its threads and returns at once. OnStop blocks until the
 * controller's threads have finished.
 */
using System;
using System.ServiceProcess;
using dalsavik.Logging;
using NLog;

namespace evnetia
{
    public class GTStarterService : ServiceBase
    {
        private static readonly Logger LOGGER = LogManager.GetCurrentClassLogger();

        private GTFileWatcherController _fileWatcherController;
        private System.ComponentModel.IContainer components;

        public GTStarterService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            //LogConfig
            GTLogConfiguration.ConfigureLogging(null);

            //NLogHandler
            AppDomain.CurrentDomain.UnhandledException += GTLogConfiguration.CurrentDomain_UnhandledException;

            _fileWatcherController = new GTFileWatcherController();
        }

        protected override void OnStop()
        {
            LOGGER.Info("Stopping caddepot watcher");
            _fileWatcherController.Stop();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Sets the same service name that ProjectInstaller registers.
        /// </summary>
        private void InitializeComponent()
        {
            //services setting
            ServiceName = "GENIUS TOOLS Starter Service";
        }
    }

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        public static void Main()
        {
            ServiceBase.Run(new ServiceBase[] { new GTStarterService() });
        }
    }
}
