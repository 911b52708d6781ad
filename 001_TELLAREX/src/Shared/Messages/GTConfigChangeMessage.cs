/*
 * Carries one configuration key with its value before and after a change.
 */
namespace Shared.Messages;

public class GTConfigChangeMessage
{
    public GTConfigChangeMessage(string key, string oldValue, string newValue)
    {
        Key = key;
        OldValue = oldValue;
        NewValue = newValue;
    }

    public string Key { get; }
    public string NewValue { get; }
    public string OldValue { get; }
}
