// Stand-in for WCF's server side (System.ServiceModel.ServiceHost), handing on to ServiceWire 5.5.4's
// named-pipe host (ServiceWire.NamedPipes.NpHost).
//
// Address -> pipe name: the endpoint's relative address is appended to the base address of the
// binding's scheme, as in WCF ("net.pipe://localhost/<name>" + "remote"). The ServiceWire pipe name is
// that address's unescaped path without the leading '/', each further '/' turned into '.'
// ("<name>.remote"); the host part is dropped, since named pipes are local. A client connects with
// new NpClient<TContract>(new NpEndPoint("<name>.remote")).
// One instance of the service type serves every call of every client of the endpoint.
using System.Collections.Generic;
using System.Linq;
using ServiceWire.NamedPipes;

namespace System.ServiceModel
{
    public class ServiceHost
    {
        private readonly Type _serviceType;
        private readonly Uri[] _baseAddresses;
        private readonly List<NpHost> _hosts = new List<NpHost>();

        public ServiceHost(Type serviceType, params Uri[] baseAddresses)
        {
            _serviceType = serviceType;
            _baseAddresses = baseAddresses;
        }

        public void AddServiceEndpoint(Type implementedContract, NetNamedPipeBinding binding, string address)
        {
            var baseAddress = _baseAddresses.First(a => a.Scheme == binding.Scheme);
            var host = new NpHost((Uri.UnescapeDataString(baseAddress.AbsolutePath).Trim('/') + "/" + address).Replace('/', '.'));
            // ServiceWire's AddService<TService> is generic over the contract, known here only at run time.
            typeof(NpHost).GetMethod(nameof(NpHost.AddService)).MakeGenericMethod(implementedContract)
                .Invoke(host, new[] { Activator.CreateInstance(_serviceType) });
            _hosts.Add(host);
        }

        public void Open()
        {
            foreach (var host in _hosts)
                host.Open();
        }

        // ServiceWire's Close returns at once (its listener stops within a moment, calls in progress
        // run to their end), so the timeout is never reached.
        public void Close(TimeSpan timeout)
        {
            foreach (var host in _hosts)
                host.Close();
        }
    }
}
