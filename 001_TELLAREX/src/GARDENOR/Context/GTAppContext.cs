/*
 * Holds the parsed command-line arguments. On Init it may pause the calling thread for the number
 * of milliseconds given by gardenor:restartDelay before startup goes on.
 */
using System.Threading;
using NLog;
using Shared;
using Shared.Extensions;

namespace GARDENOR.Context;

public class GTAppContext
{
    private static readonly Logger Logger = LogManager.GetLogger(typeof(GTAppContext).ToString());

    public GTCmdArgHandler CmdArgs => CmdArgsField;
    protected GTCmdArgHandler CmdArgsField = new();

    public GTAppContext()
    {}

    public void Init()
    {
        CmdArgsField = new GTCmdArgHandler();
        CmdArgs.CreateCommandLineArgs(Environment.GetCommandLineArgs());

        string restartDelay = CmdArgs.GetCmdArg("gardenor:restartDelay");
        if (!restartDelay.IsEmpty())
        {
            try
            {
                Logger.Info("Delay start {0}", restartDelay);
                Thread.Sleep(int.Parse(restartDelay));
            }
            catch
            {
                // A value that is not numeric or is out of range ends up here, and a fixed
                // one-second pause is used instead of failing startup.
                Thread.Sleep(1000);
            }
        }
    }
}
