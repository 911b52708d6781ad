using Shared.AppStatus;

namespace Shared.Messages;

/// <summary>
/// Asks the status handler to remove a state; the callback learns whether the voters allowed it.
/// </summary>
public class GTRemoveAppStatus
{
    private readonly Action<bool> _callback;

    public GTRemoveAppStatus(GTAppStates removeState, Action<bool> callback = null)
    {
        RemoveState = removeState;
        _callback = callback;
    }

    public GTAppStates RemoveState { get; }

    public void Execute(bool allowed)
    {
        _callback?.Invoke(allowed);
    }
}
