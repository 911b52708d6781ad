namespace Shared.Messages
{
    /// <summary>
    /// Tells which database is in use: its folder, its file name and an id.
    /// </summary>
    public class GTDbSelectedMessage
    {
        public GTDbSelectedMessage(string folder, string fileName, int id)
        {
            Folder = folder;
            FileName = fileName;
            Id = id;
        }

        public string Folder { get; }

        public string FileName { get; }

        public int Id { get; }
    }
}
