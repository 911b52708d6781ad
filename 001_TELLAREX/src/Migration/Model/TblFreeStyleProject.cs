/*
 * Plain row of strings for a free-style project, from command arguments to working directory; with
 * no initializers, unset properties stay null.
 */
namespace Migration.Model;

public class TblFreeStyleProject
{
    public string CommandArgs { get; set; }
    public string Comment { get; set; }
    public string CustomImage { get; set; }
    public string DataDir { get; set; }
    public string DisplayName { get; set; }
    public string Executable { get; set; }
    public string ProjectDir { get; set; }
    public string ProjectName { get; set; }
    public string WorkingDir { get; set; }
}
