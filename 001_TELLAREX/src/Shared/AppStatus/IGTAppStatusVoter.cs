using System.Collections.Generic;

namespace Shared.AppStatus;

/// <summary>
/// Decides whether a state may be added or removed; it may list further states to add or remove
/// along with it.
/// </summary>
public interface IGTAppStatusVoter
{
    bool VoteAdd(GTAppStates newState, GTAppStatus current, List<GTAppStates> toBeAdded, List<GTAppStates> toBeRemoved);

    bool VoteRemove(GTAppStates removeState, GTAppStatus current, List<GTAppStates> toBeAdded, List<GTAppStates> toBeRemoved);
}
