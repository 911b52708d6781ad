using System.Collections.Generic;
using System.IO;
using Shared.Extensions;

namespace Shared.Util;

public static class GTPathUtil
{
    /// <summary>
    /// Subfolders of path, leaving out those named exclude and those that cannot be read.
    /// </summary>
    public static List<string> GetDirectoriesSafe(string exclude, string path, string searchPattern, SearchOption searchOption)
    {
        var result = new List<string>();
        try
        {
            foreach (var dir in Directory.GetDirectories(path, searchPattern))
            {
                if (Path.GetFileName(dir) == exclude)
                {
                    continue;
                }

                result.Add(dir);
                if (searchOption == SearchOption.AllDirectories)
                {
                    result.AddRange(GetDirectoriesSafe(exclude, dir, searchPattern, searchOption));
                }
            }
        }
        catch (UnauthorizedAccessException)
        {
        }

        return result;
    }

    /// <summary>
    /// Null for an empty path or a root.
    /// </summary>
    public static string GetParentDirectory(string path)
    {
        return path.IsEmpty() ? null : Directory.GetParent(path.TrimEnd('\\', '/'))?.FullName;
    }
}
