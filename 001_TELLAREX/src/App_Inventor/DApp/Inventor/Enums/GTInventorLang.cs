namespace App_Inventor.DApp.Inventor.Enums;

/// <summary>
/// Inventor language; the numbers are those the database stores (GTCleanerUpDatabase, InvLang).
/// </summary>
public enum GTInventorLang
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
    Russian = 10,
    Japanese = 11,
    Korean = 12,
    ChineseSimple = 13,
    ChineseTraditional = 14
}
