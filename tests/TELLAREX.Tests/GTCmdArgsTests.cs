using Shared;
using Shared.Extensions;
using Xunit;

namespace TELLAREX.Tests
{
    public class GTCmdArgsTests
    {
        /// <summary>
        /// As App.OnStartup hands the command line to GTGlobals.CmdArgs and the main window, the
        /// update wizard and GTAppContext ask it.
        /// </summary>
        [Fact]
        public void GardenorKeysAndValuesAreFoundAndAMissingKeyGivesEmpty()
        {
            GTGlobals.CmdArgs.CreateCommandLineArgs(new[]
            {
                @"C:\gt\caddepot\prod\software\TELLAREX.exe", "gardenor:update", "gardenor:env=prod",
                "gardenor:restartDelay=1500"
            });

            Assert.True(GTGlobals.CmdArgs.ContainsKey("gardenor:update"));
            Assert.False(GTGlobals.CmdArgs.ContainsKey("gardenor:do"));
            Assert.Equal("prod", GTGlobals.CmdArgs.GetCmdArg("gardenor:env"));
            Assert.Equal(1500, int.Parse(GTGlobals.CmdArgs.GetCmdArg("gardenor:restartDelay")));
            Assert.True(GTGlobals.CmdArgs.GetCmdArg("gardenor:caddepot").IsEmpty());
        }
    }
}
