namespace GARDENOR.Comm
{
    /// <summary>
    /// The service GTCommReceiver hosts; the satellite's reports become app states.
    /// </summary>
    public class GTMainServiceContract : GTSatelliteServiceContract, IGTMainService
    {
    }
}
