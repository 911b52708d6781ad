using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace GARDENOR.Sync.Generic
{
    /// <summary>
    /// The local side of a sync pass: it also creates the folders and deletes what the server
    /// lacks. Relative paths are relative to Destination.
    /// </summary>
    public class BelneVanFileDestinationHandler<T> : BelneVanFileHandler<T> where T : IGTSyncFileWriteHandler
    {
        private readonly string _source;

        public BelneVanFileDestinationHandler(string destination, string source) : base(destination)
        {
            Destination = destination;
            _source = source;
        }

        public string Destination { get; set; }
        protected override string Root => Destination;

        public Thread CreateClientThread(string name, List<string> folders, List<string> excludeList, Action stop)
        {
            return CreateScanThread(name, folders, excludeList, stop);
        }

        public void DeleteDirectories(IEnumerable<string> relativeDirectories, Action stop)
        {
            foreach (var directory in relativeDirectories.Select(d => Path.Combine(Destination, d)))
            {
                // A pause ends the loop; the folders left over stay where they are.
                if (IsPaused(stop)) return;
                try
                {
                    // A folder below one deleted before is gone already.
                    if (!Handler.IsDirectory(directory)) continue;
                    Logger.InfoFormat("Deleting folder {0}", directory);
                    Handler.DeleteDirectory(directory);
                }
                catch (Exception e)
                {
                    // A failed folder is logged and the rest are still tried.
                    Logger.ErrorFormat("Error deleting folder {0}: {1}", directory, e.Message);
                }
            }
        }

        public void DeleteFilesNotExistsOnServerDir(string name, List<string> relativeFiles, Action stop)
        {
            foreach (var file in relativeFiles.Select(f => Path.Combine(Destination, f)))
            {
                // A pause ends the loop; the files left over are not deleted.
                if (IsPaused(stop)) return;
                try
                {
                    Logger.InfoFormat("{0}: deleting file {1}, it is not on the server", name, file);
                    Handler.DeleteFile(file);
                }
                catch (Exception e)
                {
                    // A failed delete is logged and the next file is still tried.
                    Logger.ErrorFormat("{0}: error deleting file {1}: {2}", name, file, e.Message);
                }
            }
        }

        /// <summary>
        /// Unless unknownFolder is set, only the top folders the server has too.
        /// </summary>
        public override IEnumerable<string> GetDirsToWatch(string name, List<string> excludedDirectories, bool unknownFolder)
        {
            return base.GetDirsToWatch(name, excludedDirectories, unknownFolder)
                .Where(d => unknownFolder || Directory.Exists(Path.Combine(_source, Path.GetFileName(d))))
                .ToList();
        }

        public void SearchExplicitFolderRecursive(string name, string path)
        {
            // Nothing stops this search.
            SearchExplicitFolderRecursive(name, path, () => { });
        }

        public void TryCreateDirectory(string relativeDirectory)
        {
            try
            {
                Handler.CreateDirectory(Path.Combine(Destination, relativeDirectory));
            }
            catch (Exception e)
            {
                // Only logged; the caller goes on, and copies into this folder can fail later.
                Logger.ErrorFormat("Error creating folder {0}: {1}", relativeDirectory, e.Message);
            }
        }
    }
}
