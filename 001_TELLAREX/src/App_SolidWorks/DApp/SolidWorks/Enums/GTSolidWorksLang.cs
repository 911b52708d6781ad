namespace App_SolidWorks.DApp.SolidWorks.Enums;

/// <summary>
/// SolidWorks language; the numbers are those the database stores (GTCleanerUpDatabase, SwLang).
/// </summary>
public enum GTSolidWorksLang
{
    System = 1
}
