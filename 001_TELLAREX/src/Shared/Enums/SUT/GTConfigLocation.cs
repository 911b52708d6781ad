namespace Shared.Enums.SUT;

/// <summary>
/// Where a configuration file is taken from.
/// </summary>
public enum GTConfigLocation
{
    ExecutionPath
}
