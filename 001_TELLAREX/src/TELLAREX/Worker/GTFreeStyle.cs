/*
 * Holds a fixed identifier, names and directory and executable paths; every property is get-only,
 * so values are set once at construction.
 */
namespace TELLAREX.Worker;

public class GTFreeStyle
{
    public string DataDir { get; }
    public string DisplayName { get; }
    public string Executable { get; }
    public long IntId { get; }
    public string ProjectDir { get; }
    public string ProjectName { get; }
    public string WorkingDir { get; }

    /// <summary>
    /// Copies each argument unchanged into its matching property; nothing is validated, so null or
    /// empty values are kept as given.
    /// </summary>
    public GTFreeStyle(long intId, string projectName, string displayName, string projectDir, string dataDir, string workingDir, string executable)
    {
        IntId = intId;
        ProjectName = projectName;
        DisplayName = displayName;
        ProjectDir = projectDir;
        DataDir = dataDir;
        WorkingDir = workingDir;
        Executable = executable;
    }
}
