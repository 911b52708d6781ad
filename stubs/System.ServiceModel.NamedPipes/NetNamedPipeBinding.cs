// Stand-in for WCF's server side (System.ServiceModel.NetNamedPipeBinding), handing on to ServiceWire:
// it only marks an endpoint as a named-pipe endpoint; ServiceHost opens a ServiceWire NpHost for it.
namespace System.ServiceModel
{
    public class NetNamedPipeBinding
    {
        public string Scheme => "net.pipe";
    }
}
