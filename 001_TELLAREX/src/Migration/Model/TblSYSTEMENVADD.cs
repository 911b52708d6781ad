/*
 * One extra system environment parameter: a name and value pair, both strings.
 */
namespace Migration.Model;

public class TblSYSTEMENVADD
{
    public string TxtParam { get; set; }
    public string TxtParamValue { get; set; }
}
