/*
 * Identifies the application to start; Parametric, value zero, is its only member.
 */
namespace Api.Enums.SUT;

public enum GTCreoAppId
{
    Parametric = 0
}
