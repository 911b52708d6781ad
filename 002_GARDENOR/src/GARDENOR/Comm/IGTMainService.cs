using System.ServiceModel;

namespace GARDENOR.Comm
{
    /// <summary>
    /// The contract GTCommReceiver hosts on the "remote" endpoint of its pipe: the satellite's reports.
    /// </summary>
    [ServiceContract]
    public interface IGTMainService : IGTSatelliteService
    {
    }
}
