namespace GARDENOR.Sync
{
    /// <summary>
    /// Marks the syncher of the project folders (configuration\projects).
    /// </summary>
    public interface IGTProjectSyncher
    {
    }
}
