/*
 * Turns a path or file URI into an absolute local path with no trailing separator, and logs and
 * returns the input unchanged if the conversion throws.
 */
using NLog;
using System;
using System.IO;


namespace TELLAREX.Shared.DB
{
    internal static class GTAbstractDataBase
    {
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        public static string NormalizePath(string path)
        {
            try
            {
                return Path.GetFullPath(new Uri(path).LocalPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            }
            catch (Exception e)
            {
                Logger.Debug(e);
                Logger.Error("Error while normalizing path {0}. Reason {1}", path, e.GetBaseException());
                return path;
            }
        }
    }
}
