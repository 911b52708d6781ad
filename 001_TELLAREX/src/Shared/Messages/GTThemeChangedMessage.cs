namespace Shared.Messages;

/// <summary>
/// The theme has been switched. Carries no data.
/// </summary>
public class GTThemeChangedMessage
{
}
