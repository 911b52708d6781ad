/*
 * Keeps the current application states as a list without duplicates, guarded by a lock. Every Add
 * or Remove that changes the list is followed by a GTAppStatusChangedMessage.
 */
using System.Collections.Generic;
using Shared.Messages;
using Shared.Messages.Impl;

namespace Shared.AppStatus;

/// <summary>
/// Holds each state at most once; every change is announced with GTAppStatusChangedMessage.
/// </summary>
public class GTAppStatus : List<GTAppStates>
{
    private static readonly object Lock = new();

    public new void Add(GTAppStates state)
    {
        lock (Lock)
        {
            if (Contains(state))
            {
                return;
            }

            base.Add(state);
        }

        // The message is sent after the lock is released, so receivers run without holding it.
        ThrowAppStatusChanged();
    }

    public new void Remove(GTAppStates state)
    {
        lock (Lock)
        {
            if (!base.Remove(state))
            {
                return;
            }
        }

        ThrowAppStatusChanged();
    }

    public void ThrowAppStatusChanged()
    {
        GTMessenger.Send(new GTAppStatusChangedMessage());
    }
}
