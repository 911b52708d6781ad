/*
 * Builds a JSON-serializable tree that describes a folder and everything beneath it, with times,
 * size, an optional MD5 of file contents, and a path relative to a root on each node. The type
 * constructor chooses CreateAsFolder or CreateAsFile. CreateAsFolder adds a node for each accepted
 * file and then recurses into each subfolder through the same constructor, filling Data. Errors
 * are logged and swallowed, which can leave a node only partly filled. FullName is excluded from
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using NLog;

// ReSharper disable once CheckNamespace

namespace lanvivik
{
    public class GTMetaData
    {
        #region logger
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        #endregion logger

        public string DirectoryName { get; set; }

        [JsonIgnore]
        public string FullName { get; set; }

        public DateTime LastAccessTime { get; set; }

        public DateTime LastAccessTimeUtc { get; set; }

        public DateTime LastWriteTime { get; set; }

        public DateTime LastWriteTimeUtc { get; set; }

        public string Md5Hash { get; set; }

        public string Name { get; set; }

        public long Size { get; set; }

        // 0 is folder
        // 1 is file
        public int Type { get; set; }

        /// <summary>
        /// Holds child nodes; it stays empty for file nodes.
        /// </summary>
        public List<GTMetaData> Data { get; set; } = new List<GTMetaData>();

        public GTMetaData()
        {
        }

        /// <summary>
        /// A type of 0 builds a folder node; every other value, not just 1, builds a file node.
        /// </summary>
        public GTMetaData(string path, int type, string rootPath, bool noHash)
        {
            if (type == 0)
            {
                CreateAsFolder(path, rootPath, noHash);
            }
            else
            {
                CreateAsFile(path, rootPath, noHash);
            }
        }

        public void CreateAsFile(string file, string rootPath, bool noHash)
        {
            try
            {
                // Attempt direct creation from FileInfo
                var info = new FileInfo(file);
                FullName = info.FullName;
                Name = Path.GetFileName(file);
                Type = 1;
                // Removes each occurrence of rootPath from the parent folder, using a
                // case-sensitive match, then trims backslashes: rootPath C:\data and file
                // C:\data\a\b.txt give "a", and a file directly in the root gives an empty string.
                DirectoryName = Path.GetDirectoryName(FullName)?.Replace(rootPath, string.Empty).Trim('\\');
                LastAccessTime = info.LastAccessTime;
                LastAccessTimeUtc = info.LastAccessTimeUtc;
                LastWriteTime = info.LastWriteTime;
                LastWriteTimeUtc = info.LastWriteTimeUtc;
                try
                {
                    // With noHash set, the file is never read; a failed hash leaves an empty
                    // string instead of abandoning the node.
                    Md5Hash = noHash ? string.Empty : CalculateMd5(file);
                }
                catch (Exception e)
                {
                    _logger.Info($" MD5Hash failed at {Name} ");
                    _logger.Debug(e);
                    Md5Hash = string.Empty;
                }

                // Length throws for a missing file, so the outer catch logs it and Size keeps 0
                // while the timestamps are already set.
                Size = info.Length;
            }
            catch (Exception e)
            {
                // FullName is still null in this message if the FileInfo constructor itself threw.
                _logger.Info($" ERROR: Create File {FullName} ");
                _logger.Debug(e);
            }
        }

        public void CreateAsFolder(string path, string rootPath, bool noHash)
        {
            try
            {
                // Data is reset here, so calling CreateAsFolder again rebuilds the children rather
                // than appending to them.
                Data = new List<GTMetaData>();
                var info = new DirectoryInfo(path);
                FullName = info.FullName;
                Name = info.Name;
                Type = 0;
                // Uses the folder's own full path, so the root itself gets an empty DirectoryName
                // and C:\data\a gets "a".
                DirectoryName =
                    FullName
                        .Replace(rootPath, string.Empty)
                        .Trim('\\');
                LastAccessTime = info.LastAccessTime;
                LastAccessTimeUtc = info.LastAccessTimeUtc;
                LastWriteTime = info.LastWriteTime;
                LastWriteTimeUtc = info.LastWriteTimeUtc;
                Md5Hash = string.Empty;
                Size = 0L;

                // Files are added to Data before subfolders; the name checks test the whole path
                // case-insensitively, so a marker in any parent folder name also excludes the
                // file.
                foreach (var file in Directory.GetFiles(path))
                {
                    if (!(File.Exists(file)
                          && !file.ToLower().Contains("gardenor_filetree_structure".ToLower())
                          && !file.ToLower().Contains(".syncLock".ToLower())
                          && !file.EndsWith("Thumbs.db", StringComparison.OrdinalIgnoreCase)
                          && !file.EndsWith("~tmp", StringComparison.OrdinalIgnoreCase)))
                    {
                        continue;
                    }
                    Data.Add(new GTMetaData(file, 1, rootPath, noHash));
                }

                // Folders ending in "serveronly", ignoring case, are left out.
                foreach (var sub in Directory.GetDirectories(path).Where(sub => !sub.EndsWith("serveronly", StringComparison.OrdinalIgnoreCase)))
                {
                    // Recursion has no depth limit, and an exception partway through leaves Data
                    // holding only the children added so far.
                    Data.Add(new GTMetaData(sub, 0, rootPath, noHash));
                }
            }
            catch (Exception e)
            {
                _logger.Info($"ERROR: Create Folder {FullName} ");
                _logger.Debug(e);
            }
        }

        private static string CalculateMd5(string file)
        {
            using (MD5 md5 = MD5.Create())
            {
                using (FileStream stream = File.OpenRead(file))
                {
                    byte[] hash = md5.ComputeHash(stream);
                    stream.Close();
                    stream.Dispose();
                    // The 16-byte hash becomes 32 lower-case hex characters with the dashes
                    // removed.
                    return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                }
            }
        }
    }
}
