/*
 * Hosts a WCF service on a named pipe so other processes can reach IGTMainService, and closes that
 * host on Dispose, on a GTPreShutdownMessage, or from the finalizer.
 */
using System;
using System.ServiceModel;
using Shared;
using Shared.Messages;
using Shared.Threading;
using CommunityToolkit.Mvvm.Messaging;

namespace GARDENOR.Comm
{
    public sealed class GTCommReceiver : IDisposable
    {
        private readonly ServiceHost _serviceHost;

        public GTCommReceiver()
        {
            // The pipe address is built from "conf" when the "gardenor:admin" argument is present
            // and from "starter" otherwise, so each mode listens on its own pipe.
            _serviceHost = new ServiceHost(typeof(GTMainServiceContract), new Uri[] { new Uri(GTCommUtil.GenerateNamedPipe(
                GTAbstractGlobals.CmdArgs.ContainsKey("gardenor:admin") ? "conf" : "starter"
            )) });
            _serviceHost.AddServiceEndpoint(typeof(IGTMainService), new NetNamedPipeBinding(), "remote");
            _serviceHost.Open();
            
            // Checking first avoids registering this recipient twice for the same message type.
            if (!WeakReferenceMessenger.Default.IsRegistered<GTPreShutdownMessage>(this))
                WeakReferenceMessenger.Default.Register<GTPreShutdownMessage>(this, Shutdown);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void CloseService()
        {
            try
            {
                // Close waits up to two seconds, and any exception is swallowed so every shutdown
                // path can call this repeatedly.
                _serviceHost.Close(TimeSpan.FromSeconds(2));
            }
            catch
            {
            }
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
                CloseService();
        }

        private void Shutdown(object recipient, GTPreShutdownMessage obj)
        {
            CloseService();
        }

        ~GTCommReceiver()
        {
            try
            {
                // Closing is handed to GTDispatcherHelper.CheckBeginInvokeOnUI rather than run
                // directly here.
                GTDispatcherHelper.CheckBeginInvokeOnUI(CloseService);
            }
            catch
            {
            }
        }
    }
}
