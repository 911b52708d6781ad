/*
 * Group row: id, name, comment, nullable lock flag and optional system environment id.
 */
namespace Worker.CurrentDbLayout;

public class GTGroup
{
    public int? BlnLocked { get; set; }
    public long IntGroupId { get; set; }
    public long? IntSystemEnvId { get; set; }
    public string TxtComment { get; set; }
    public string TxtGroupName { get; set; }
}
