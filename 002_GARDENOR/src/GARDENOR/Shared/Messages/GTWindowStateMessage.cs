using System.Windows;

namespace GARDENOR.Shared.Messages
{
    /// <summary>
    /// Asks the main window to take this state, e.g. Minimized once a project has started.
    /// </summary>
    public class GTWindowStateMessage
    {
        public GTWindowStateMessage(WindowState state)
        {
            State = state;
        }

        public WindowState State { get; }
    }
}
