using Shared.AppStatus;

namespace Shared.Messages;

/// <summary>
/// Asks the status handler to add a state; the callback learns whether the voters allowed it.
/// </summary>
public class GTAddAppStatus
{
    private readonly Action<bool> _callback;

    public GTAddAppStatus(GTAppStates newState, Action<bool> callback = null)
    {
        NewState = newState;
        _callback = callback;
    }

    public GTAppStates NewState { get; }

    public void Execute(bool allowed)
    {
        _callback?.Invoke(allowed);
    }
}
