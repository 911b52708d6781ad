/*
 * Prepares the start of the application: it parses the process command line, creates the GTConfig
 * store, which reads its file during construction, and can then block the thread for a restart
 * delay. The delay comes from the gardenor:restartDelay argument in milliseconds, so "2500" waits
 * 2.5 seconds. A value that int.Parse rejects, or one Thread.Sleep refuses, falls back to one
 * second. Callers reach the parsed arguments and settings through CmdArgs and Config.
 */
using System.Collections.Generic;
using System.Threading;
using GARDENOR.Context;
using GARDENOR.Shared.Messages;
using Shared;
using Shared.Config;
using Shared.Const;
using Shared.DB.Enums;
using Shared.DB.Model;
using Shared.Extensions;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Util;
using NLog;

namespace GARDENOR.ValidationContext
{
    public class GTStarterContext
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(GTStarterContext).ToString());
        private List<GTGardenorStatus> _gardenorStati;
        protected GTCmdArgHandler CmdArgsField = new GTCmdArgHandler();

        protected GTAbstractConfig ConfigImpl;

        public GTStarterContext()
        {
            CmdArgsField = new GTCmdArgHandler();
            // The arguments have to be parsed before the delay lookup below, which reads from this
            // handler.
            CmdArgs.CreateCommandLineArgs(System.Environment.GetCommandLineArgs());
            ConfigImpl = new GTConfig(GTContextProvider.AppContext);

            var delay = CmdArgs.GetCmdArg("gardenor:restartDelay");
            // Waits only when IsEmpty reports the argument as not empty.
            if (!delay.IsEmpty())
                try
                {
                    Logger.Info("Delay start {0}", delay);
                    // A value of -1 is Timeout.Infinite, so the thread never resumes; other
                    // negative values throw and fall into the one-second fallback.
                    Thread.Sleep(int.Parse(delay));
                }
                catch
                {
                    Thread.Sleep(1000);
                }
        }

        public GTCmdArgHandler CmdArgs => CmdArgsField;

        public GTAbstractConfig Config => ConfigImpl;
    }
}
