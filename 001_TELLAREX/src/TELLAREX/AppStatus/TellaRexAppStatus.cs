/*
 * Keeps a list of application states without duplicates and raises PropertyChanged, named by the
 * state's integer value, each time a state is actually added or removed.
 */
namespace TELLAREX.AppStatus;

using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

[SuppressMessage("ReSharper", "IdentifierTypo")]
public class TellaRexAppStatus : List<TellaRexAppStates>, INotifyPropertyChanged
{
    /// <summary>
    /// The lock object is static, so every instance shares it.
    /// </summary>
    private static readonly object Lock = new();

    public event PropertyChangedEventHandler? PropertyChanged;

    public new void Add(TellaRexAppStates state)
    {
        if (Contains(state))
            return;

        lock (Lock)
        {
            base.Add(state);
            // The property name is the numeric value of the state, so a state with value 3 raises
            // "3".
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((int)state).ToString()));
        }
    }

    public new void Remove(TellaRexAppStates state)
    {
        lock (Lock)
        {
            if (!base.Remove(state)) return;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((int)state).ToString()));
        }
    }
}
