using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using GARDENOR.Sync.Generic;
using lanvivik;
using log4net;
using Newtonsoft.Json;
using Shared.Sync;
using Shared.Util;

namespace GARDENOR.Sync
{
    /// <summary>
    /// Reads a server stage from the listing evnetia keeps in its folder instead of from disk: the
    /// zip holds the stage's tree as lanvivik's GTMetaData. The listing is read once, on first use.
    /// </summary>
    public class GTFileTreeGeneratorHandler : IGTSyncFileReadHandler
    {
        private const string ListingFile = "gardenor_filetree_structure.json";
        private const string ListingZip = "gardenor_filetree_structure.zip";

        /// <summary>
        /// evnetia holds it while it rewrites the listing.
        /// </summary>
        private const string SyncLockFile = ".syncLock";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(GTFileTreeGeneratorHandler));
        private readonly string _root;
        private Dictionary<string, GTMetaData> _nodes;

        public GTFileTreeGeneratorHandler(string root)
        {
            _root = root;
        }

        /// <summary>
        /// Every node of the listing by its full path; none when the listing can't be read.
        /// </summary>
        private Dictionary<string, GTMetaData> Nodes => _nodes ?? (_nodes = ReadListing());

        public bool CheckForLockFile()
        {
            return File.Exists(Path.Combine(_root, SyncLockFile)) ||
                   File.Exists(Path.Combine(GTAppUtil.GetDatabaseFolder(_root, false), GTFileSystemHandler.LockFile));
        }

        public IEnumerable<string> GetDirectories(string path)
        {
            return Children(path, 0).Select(x => x.FullName).ToList();
        }

        public IEnumerable<GTFileInfo> GetFiles(string path)
        {
            return Children(path, 1).Select(x => new GTFileInfo(x.FullName, x.Name, x.Size, x.LastWriteTimeUtc)).ToList();
        }

        public bool IsDirectory(string path)
        {
            return Nodes.TryGetValue(path, out var node) && node.Type == 0;
        }

        private static void AddNodes(Dictionary<string, GTMetaData> nodes, string fullName, GTMetaData node)
        {
            // The listing leaves full names out: they are built from the root down.
            node.FullName = fullName;
            nodes[fullName] = node;
            foreach (var child in node.Data)
            {
                AddNodes(nodes, Path.Combine(fullName, child.Name), child);
            }
        }

        private IEnumerable<GTMetaData> Children(string path, int type)
        {
            return Nodes.TryGetValue(path, out var node)
                ? node.Data.Where(x => x.Type == type)
                : Enumerable.Empty<GTMetaData>();
        }

        private Dictionary<string, GTMetaData> ReadListing()
        {
            var nodes = new Dictionary<string, GTMetaData>(StringComparer.OrdinalIgnoreCase);
            try
            {
                using (var zip = ZipFile.OpenRead(Path.Combine(_root, ListingZip)))
                using (var reader = new StreamReader(zip.GetEntry(ListingFile).Open()))
                {
                    AddNodes(nodes, _root, JsonConvert.DeserializeObject<GTMetaData>(reader.ReadToEnd()));
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("Can not read the file listing of {0}: {1}", _root, e.Message);
            }

            return nodes;
        }
    }
}
