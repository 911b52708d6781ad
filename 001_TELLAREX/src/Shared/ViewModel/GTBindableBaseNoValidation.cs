using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Shared.ViewModel;

/// <summary>
/// Change notification for view models. Every changed property also reaches ChangeSetting, so a
/// subclass can react to its own changes in one place. The IDataErrorInfo members report no
/// errors unless a subclass overrides them.
/// </summary>
public abstract class GTBindableBaseNoValidation : INotifyPropertyChanged, IDataErrorInfo
{
    public event PropertyChangedEventHandler PropertyChanged;

    public virtual string Error => null;

    public virtual string this[string columnName] => null;

    protected virtual void ChangeSetting(string propertyName)
    {
    }

    protected virtual void ChangeSetting<O>(string propertyName, O oldValue)
    {
        ChangeSetting(propertyName);
    }

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns false, and notifies nothing, when the value is unchanged.
    /// </summary>
    protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(storage, value))
        {
            return false;
        }

        var oldValue = storage;
        storage = value;
        OnPropertyChanged(propertyName);
        ChangeSetting(propertyName, oldValue);
        return true;
    }
}
