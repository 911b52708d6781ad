using System.Runtime.CompilerServices;
using System.Windows.Threading;

namespace Shared.Threading;

/// <summary>
/// Runs work on the UI thread. Before Initialize (no UI, e.g. a worker run or a test) the work runs
/// at once on the calling thread, and no WPF type is touched.
/// </summary>
public static class GTDispatcherHelper
{
    /// <summary>
    /// The UI dispatcher, held as object so that the no-UI path needs no WPF assembly.
    /// </summary>
    private static object _uiDispatcher;

    public static void CheckBeginInvokeOnUI(Action action)
    {
        if (action == null)
        {
            return;
        }

        if (_uiDispatcher == null)
        {
            action();
            return;
        }

        BeginInvokeOnUI(action);
    }

    /// <summary>
    /// Call once from the UI thread.
    /// </summary>
    public static void Initialize()
    {
        _uiDispatcher ??= Dispatcher.CurrentDispatcher;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void BeginInvokeOnUI(Action action)
    {
        var dispatcher = (Dispatcher)_uiDispatcher;
        if (dispatcher.CheckAccess())
        {
            action();
        }
        else
        {
            dispatcher.BeginInvoke(action);
        }
    }
}
