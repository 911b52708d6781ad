namespace Shared.Enums.SUT;

/// <summary>
/// Creo language; the numbers and spellings are those the database stores (GTCleanerUpDatabase).
/// </summary>
public enum GTLanguage
{
    None = 0,
    System = 1,
    English = 2,
    German = 3,
    Italian = 4,
    France = 5,
    Spanish = 6,
    Japanise = 7,
    ChinesiseSimple = 8,
    Chinesise = 9,
    Russian = 10,
    Portuguese = 11
}
