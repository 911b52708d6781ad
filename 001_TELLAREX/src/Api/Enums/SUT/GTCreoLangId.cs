/*
 * Language choices with None at zero and System at one; each language counts up by one from
 * System.
 */
namespace Api.Enums.SUT;

public enum GTCreoLangId
{
    None = 0,
    System = 1,
    English = System + 1,
    German = System + 2,
    Italian = System + 3,
    France = System + 4,
    Spanish = System + 5,
    Japanise = System + 6,
    ChinesiseSimple = System + 7,
    Chinesise = System + 8,
    Corean = System + 9,
    Russian = System + 10,
    Portuguese = System + 11
}
