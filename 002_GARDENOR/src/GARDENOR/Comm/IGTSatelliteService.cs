using System.ServiceModel;

namespace GARDENOR.Comm
{
    /// <summary>
    /// What a satellite reports to the running GARDENOR about its synchronisation.
    /// </summary>
    [ServiceContract]
    public interface IGTSatelliteService
    {
        [OperationContract]
        void SyncStarted(string token);

        [OperationContract]
        void SyncPaused(string token);

        [OperationContract]
        void SyncContinued(string token);

        [OperationContract]
        void SyncFinished(string token);
    }
}
