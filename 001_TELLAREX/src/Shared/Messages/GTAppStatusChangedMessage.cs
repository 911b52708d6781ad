namespace Shared.Messages;

/// <summary>
/// The application states have changed. Carries no data.
/// </summary>
public class GTAppStatusChangedMessage
{
}
