using System.Collections.Generic;

namespace Shared;

/// <summary>
/// Command-line arguments as keys with an optional value: "gardenor:update" is a key,
/// "gardenor:restartDelay=1500" the key gardenor:restartDelay with the value 1500. Keys are
/// case-insensitive; a later argument with the same key wins.
/// </summary>
public class GTCmdArgHandler
{
    private readonly Dictionary<string, string> _args = new(StringComparer.OrdinalIgnoreCase);

    public bool ContainsKey(string key)
    {
        return _args.ContainsKey(key);
    }

    public void CreateCommandLineArgs(string[] args)
    {
        foreach (var arg in args)
        {
            var pos = arg.IndexOf('=');
            if (pos < 0)
            {
                _args[arg] = string.Empty;
            }
            else
            {
                _args[arg.Substring(0, pos)] = arg.Substring(pos + 1);
            }
        }
    }

    /// <summary>
    /// The value of key, or "" when it was not given.
    /// </summary>
    public string GetCmdArg(string key)
    {
        return _args.TryGetValue(key, out var value) ? value : string.Empty;
    }
}
