using System.IO;

namespace GARDENOR.Properties
{
    /// <summary>
    /// The program's resources. userConfig is the template of the local config.db: an empty
    /// database, whose tables GTConfigDbUpdater's migrations create.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] userConfig
        {
            get
            {
                using var stream = typeof(Resources).Assembly.GetManifestResourceStream("GARDENOR.Properties.userConfig.db");
                using var bytes = new MemoryStream();
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
