/*
 * One extra project parameter: a name and value pair, both strings.
 */
namespace Migration.Model;

public class TblPROJECTENVADD
{
    public string TxtParam { get; set; }
    public string TxtParamValue { get; set; }
}
