using Shared.Enums.SUT;

namespace Shared.DB.DTO;

/// <summary>
/// A sync server (TblSYNCSERVER): the main server or a satellite.
/// </summary>
public class BelneVanServerDto
{
    public GTYesNo Active { get; set; }
    public GTYesNo CheckSumValidate { get; set; }
    public long IntId { get; set; }
    public bool IsMain { get; set; }
    public string RestBase { get; set; }
    public int SyncType { get; set; }
    public string TxtComment { get; set; }
    public string TxtPath { get; set; }
    public string TxtServername { get; set; }
}
