namespace TELLAREX.Properties;

/// <summary>
/// Fixed texts of the program; the texts shown to the user come from the localization folder.
/// </summary>
internal static class Resources
{
    /// <summary>
    /// Name of the program in the log header (at most 64 characters).
    /// </summary>
    public static string AppTitle => "TELLAREX Environment Administrator";
}
