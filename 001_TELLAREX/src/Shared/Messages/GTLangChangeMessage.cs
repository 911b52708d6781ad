namespace Shared.Messages;

/// <summary>
/// The user picked a language. Carries no data.
/// </summary>
public class GTLangChangeMessage
{
}
