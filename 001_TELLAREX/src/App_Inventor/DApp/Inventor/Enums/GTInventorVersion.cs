namespace App_Inventor.DApp.Inventor.Enums;

/// <summary>
/// Inventor version of a project; 1 is the column's default (GTAddInventor). Path and Highest as
/// for the other CAD versions.
/// </summary>
public enum GTInventorVersion
{
    Path = 0,
    Highest = 1
}
