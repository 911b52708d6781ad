namespace GARDENOR.Sync.Generic
{
    /// <summary>
    /// Reads and changes the tree a sync pass writes to.
    /// </summary>
    public interface IGTSyncFileWriteHandler : IGTSyncFileReadHandler
    {
        void CreateDirectory(string path);

        void DeleteDirectory(string path);

        void DeleteFile(string path);
    }
}
