namespace GARDENOR.Sync
{
    /// <summary>
    /// A sync job the start runs in each pass.
    /// </summary>
    public interface IGTNeededFileSyncher
    {
        /// <summary>
        /// Syncs the job's part of the server's stage folder (source) into the local one.
        /// </summary>
        void Sync(GTFileSyncer syncher, string source, string destination);
    }
}
