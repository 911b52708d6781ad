namespace App_SolidWorks.DApp.SolidWorks.Enums;

/// <summary>
/// SolidWorks version of a project; 1 is the column's default (GTAddSolidWorks). Path and Highest
/// as for the other CAD versions.
/// </summary>
public enum GTSolidWorksVersion
{
    Path = 0,
    Highest = 1
}
