namespace App_Inventor.DApp.Inventor.Enums;

/// <summary>
/// Inventor language; the numbers are those the database stores (GTCleanerUpDatabase, InvLang).
/// </summary>
public enum GTInventorLang
{
    System = 1
}
