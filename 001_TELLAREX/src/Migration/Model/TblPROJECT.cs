/*
 * Flat row of project settings read during migration, all strings with no initializers, so any
 * column not filled stays null rather than empty.
 */
namespace Migration.Model;

public class TblPROJECT
{
    public string CreoAgentHome { get; set; }
    public string ExternStartCmd { get; set; }
    public string ExternStartCmdArgs { get; set; }
    public string PtcWfCache { get; set; }
    public string PtcWfRoot { get; set; }
    /// <summary>
    /// SutWcContext and SutWcContextType are both strings here, while TblSYSTEMCREO keeps
    /// WcContextType as a short next to its WcContext string.
    /// </summary>
    public string SutWcContext { get; set; }
    public string SutWcContextType { get; set; }
    public string SutWcSrvName { get; set; }
    public string SutWcSrvUrl { get; set; }
    public string SutWcWs { get; set; }
    public string TxtApplProiName { get; set; }
    public string TxtApplprojectdir { get; set; }
    public string TxtComment { get; set; }
    public string TxtProeDir { get; set; }
    public string TxtProeKey { get; set; }
    public string TxtProeUserDir { get; set; }
    public string TxtProjectImage { get; set; }
    public string TxtProjectName { get; set; }
    public string TxtSutData { get; set; }
}
