/*
 * Message carrying the state the handler should remove from the list.
 */
namespace TELLAREX.Messages;

using AppStatus;

internal class TellaRexRemoveAppStatus
{
    public TellaRexRemoveAppStatus(TellaRexAppStates removeState) { RemoveState = removeState; }

    public TellaRexAppStates RemoveState { get; }
}
