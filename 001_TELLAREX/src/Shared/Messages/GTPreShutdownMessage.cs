namespace Shared.Messages;

/// <summary>
/// Sent before the program ends, so state can be saved. Carries no data.
/// </summary>
public class GTPreShutdownMessage
{
}
