namespace Shared.Util;

public static class GTVersionUtil
{
    /// <summary>
    /// "major.minor.build.revision" as one comparable number, five digits for each part after the
    /// major: "10.0.2.0" gives 10_00000_00002_00000. Missing parts count as 0, and only the leading
    /// digits of a part are read ("0-beta" is 0).
    /// </summary>
    public static long VersionToLong(string version)
    {
        var parts = (version ?? string.Empty).Split('.');
        long result = 0;
        for (var i = 0; i < 4; i++)
        {
            long part = 0;
            if (i < parts.Length)
            {
                foreach (var c in parts[i].Trim())
                {
                    if (!char.IsDigit(c))
                    {
                        break;
                    }

                    part = part * 10 + (c - '0');
                }
            }

            result = result * 100000 + part;
        }

        return result;
    }
}
