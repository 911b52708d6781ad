/*
 * Path selectors with implicit values counting up from zero: Path 0, Highest 1, Creo10Plus 16.
 */
namespace Api.Enums.SUT;

public enum GTProePathId
{
    Path,
    Highest,
    Wf2,
    Wf3,
    Wf4,
    Wf5,
    Creo1,
    Creo2,
    Creo3,
    Creo4,
    Creo5,
    Creo6,
    Creo7,
    Creo8,
    Creo9,
    Creo10,
    Creo10Plus
}
