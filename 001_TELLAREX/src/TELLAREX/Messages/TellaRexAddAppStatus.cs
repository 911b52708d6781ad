/*
 * Message carrying a state for the handler to add to the list.
 */
namespace TELLAREX.Messages;

using AppStatus;

internal class TellaRexAddAppStatus
{
    public TellaRexAddAppStatus(TellaRexAppStates newState) { NewState = newState; }

    public TellaRexAppStates NewState { get; }
}
