namespace App_SolidWorks.DApp.SolidWorks.Enums;

/// <summary>
/// SolidWorks language; the numbers are those the database stores (GTCleanerUpDatabase, SwLang).
/// </summary>
public enum GTSolidWorksLang
{
    None = 0,
    System = 1,
    English = 2,
    German = 3,
    Italian = 4,
    French = 5,
    Spanish = 6,
    Portuguese = 7,
    Czech = 8,
    Polish = 9,
    Turkish = 10,
    Russian = 11,
    Japanese = 12,
    Korean = 13,
    ChineseSimple = 14
}
