namespace Shared.Messages;

/// <summary>
/// Ends the program. Carries no data.
/// </summary>
public class GTShutdownMessage
{
}
