using System.Reflection;
using GARDENOR.Comm;
using ServiceWire.NamedPipes;
using Shared;
using Shared.AppStatus;
using Shared.Messages;
using Shared.Messages.Impl;
using Xunit;

namespace GARDENOR.Tests
{
    public class CommTests
    {
        public CommTests()
        {
            // As App.OnStartup: the program's status handler lives before any state is posted.
            _ = GTGlobals.AppStatus;
        }

        // GTCommUtil's address "net.pipe://localhost/GARDENOR/<user>/<kind>" with the endpoint "remote".
        private static NpClient<IGTMainService> Connect(string kind)
        {
            return new NpClient<IGTMainService>(new NpEndPoint($"GARDENOR.{Environment.UserName}.{kind}.remote"));
        }

        /// <summary>
        /// As App.OnStartup starts the receiver: a satellite reports over the pipe, its sync state
        /// reaches the program's status handler (the one the synchers ask) on the one bus.
        /// </summary>
        [Fact]
        public void SatelliteSyncStartedAndFinishedSetAndClearTheRunningState()
        {
            using var receiver = new GTCommReceiver();
            using var satellite = Connect("starter");

            satellite.Proxy.SyncStarted("token");
            Assert.True(GTGlobals.AppStatus.Contains(GTAppStates.SyncRunning));

            satellite.Proxy.SyncFinished("token");
            Assert.False(GTGlobals.AppStatus.Contains(GTAppStates.SyncRunning));
        }

        [Fact]
        public void AdminInstanceListensOnTheConfiguratorPipe()
        {
            var admin = new GTCmdArgHandler();
            admin.CreateCommandLineArgs(new[] { "gardenor:admin" });
            var starterArgs = GTTestGlobals.SwapCmdArgs(admin);
            try
            {
                using var receiver = new GTCommReceiver();
                using var satellite = Connect("conf");

                satellite.Proxy.SyncPaused("token");
                Assert.True(GTGlobals.AppStatus.Contains(GTAppStates.SyncPaused));
                satellite.Proxy.SyncContinued("token");
            }
            finally
            {
                GTTestGlobals.SwapCmdArgs(starterArgs);
            }
        }

        [Fact]
        public void ReceiverClosesOnPreShutdown()
        {
            var receiver = new GTCommReceiver();
            using (var satellite = Connect("starter"))
                satellite.Proxy.SyncContinued("token");

            GTMessenger.Send(new GTPreShutdownMessage());
            // The listener stops within half a second after the close.
            Thread.Sleep(1000);

            // ServiceWire makes its proxy by reflection: the closed pipe's timeout comes wrapped
            var error = Assert.Throws<TargetInvocationException>(() =>
            {
                using var satellite = Connect("starter");
                satellite.Proxy.SyncStarted("token");
            });
            Assert.IsType<TimeoutException>(error.InnerException);
            GC.KeepAlive(receiver);
        }

        private class GTTestGlobals : GTGlobals
        {
            public static GTCmdArgHandler SwapCmdArgs(GTCmdArgHandler handler)
            {
                var old = CmdArgsField;
                CmdArgsField = handler;
                return old;
            }
        }
    }
}
