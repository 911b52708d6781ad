/*
 * File and folder helpers over System.IO with no shared state. The probes answer their question by
 * trying the operation and catching the exception.
 */
using System.IO;
using Shared.Extensions;

namespace Shared.Util;

public static class GTFileUtil
{
    /// <summary>
    /// Creates the target folder when it is missing.
    /// </summary>
    public static void Copy(string source, string destination, bool overwrite = false)
    {
        var targetDir = Path.GetDirectoryName(destination);
        // A bare file name such as "a.txt" has no folder part, so no folder is created.
        if (!targetDir.IsEmpty())
        {
            Directory.CreateDirectory(targetDir);
        }

        // With overwrite false, an existing destination makes the copy throw.
        File.Copy(source, destination, overwrite);
    }

    public static void Delete(string file, bool removeReadOnly, bool ignoreErrors)
    {
        try
        {
            // File.Delete refuses a read-only file, so its attributes are reset first.
            if (removeReadOnly && File.Exists(file))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }

            // With ignoreErrors any exception is swallowed; otherwise it reaches the caller.
            File.Delete(file);
        }
        catch when (ignoreErrors)
        {
        }
    }

    public static void DeleteFolder(string path, bool recursive = true)
    {
        // With recursive false, a folder that still has contents makes Delete throw.
        Directory.Delete(path, recursive);
    }

    public static bool DirectoryExists(string path)
    {
        return !path.IsEmpty() && Directory.Exists(path);
    }

    /// <summary>
    /// Tries to create (and at once delete) a file in the folder.
    /// </summary>
    public static bool HasWriteAccessToFolder(string path)
    {
        try
        {
            // DeleteOnClose removes the random-named file as the handle closes; any exception
            // counts as no write access.
            using (File.Create(Path.Combine(path, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
            {
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    public static bool IsFileLocked(string file)
    {
        try
        {
            // FileShare.None fails while any other handle is open; a missing file throws
            // FileNotFoundException, an IOException, so it also gives true.
            using (File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
            }

            return false;
        }
        catch (IOException)
        {
            return true;
        }
    }

    public static string NormalizePath(string path)
    {
        // "C:\a\b\" becomes "C:\a\b", and "C:\" becomes "C:".
        return Path.GetFullPath(path).TrimEnd('\\', '/');
    }

    public static string PathCombine(string path1, string path2)
    {
        return Path.Combine(path1, path2);
    }
}
