using System;
using System.IO;

namespace Shared.Sync
{
    /// <summary>
    /// A file as a sync pass compares it: read from disk, or from the server's listing.
    /// </summary>
    public class GTFileInfo
    {
        public GTFileInfo(FileInfo fileInfo) : this(fileInfo.FullName, fileInfo.Name, fileInfo.Length,
            fileInfo.LastWriteTimeUtc)
        {
        }

        public GTFileInfo(string fullName, string name, long length, DateTime lastWriteTimeUtc)
        {
            FullName = fullName;
            Name = name;
            Length = length;
            LastWriteTimeUtc = lastWriteTimeUtc;
        }

        public string FullName { get; }
        public DateTime LastWriteTimeUtc { get; }
        public long Length { get; }
        public string Name { get; }
    }
}
