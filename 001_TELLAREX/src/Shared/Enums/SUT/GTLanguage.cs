namespace Shared.Enums.SUT;

/// <summary>
/// Creo language; the numbers are those the database stores (GTCleanerUpDatabase).
/// </summary>
public enum GTLanguage
{
    English = 2
}
