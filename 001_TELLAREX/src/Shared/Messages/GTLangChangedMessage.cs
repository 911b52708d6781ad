namespace Shared.Messages;

/// <summary>
/// The language has been switched. Carries no data.
/// </summary>
public class GTLangChangedMessage
{
}
