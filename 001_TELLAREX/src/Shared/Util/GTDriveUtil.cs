using System.IO;

namespace Shared.Util;

public static class GTDriveUtil
{
    /// <summary>
    /// A UNC path (\\server\share) is a network path.
    /// </summary>
    public static DriveType GetPathDriveType(string path)
    {
        if (path.StartsWith(@"\\"))
        {
            return DriveType.Network;
        }

        return new DriveInfo(Path.GetPathRoot(path)).DriveType;
    }
}
