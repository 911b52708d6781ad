/*
 * Wraps an Action, and an optional Func<bool>, as a WPF ICommand whose command parameter is
 * ignored. Execute runs the action only while CanExecute is true, and a missing predicate counts
 * as always true.
 */
using System.Windows.Input;

namespace Shared.ViewModel;

public class GTDelegateCommand : ICommand
{
    #region ICommand Members

    public event EventHandler CanExecuteChanged;

    public bool CanExecute(object parameter)
    {
        return _canExecute?.Invoke() ?? true;
    }

    public void Execute(object parameter)
    {
        if (CanExecute(parameter))
        {
            _execute();
        }
    }

    #endregion ICommand Members

    #region Public Methods

    public void RaiseCanExecuteChanged()
    {
        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Replacing the predicate does not raise CanExecuteChanged; call RaiseCanExecuteChanged
    /// afterwards so bound controls ask again.
    /// </summary>
    public void SetCanExecute(Func<bool> canExecute)
    {
        _canExecute = canExecute;
    }

    #endregion Public Methods

    #region Constructors and Destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="GTDelegateCommand"/> class.
    /// </summary>
    /// <param name="execute">The execute.</param>
    /// <param name="canExecute">The can execute.</param>
    /// <exception cref="System.ArgumentNullException">execute</exception>
    public GTDelegateCommand(Action execute, Func<bool> canExecute = null)
    {
        // A null action throws here, so Execute never has to test it.
        _execute = execute ?? throw new ArgumentNullException("execute");
        _canExecute = canExecute;
    }

    #endregion Constructors and Destructors

    #region Members

    private readonly Action _execute;

    private Func<bool> _canExecute;

    #endregion Members
}
