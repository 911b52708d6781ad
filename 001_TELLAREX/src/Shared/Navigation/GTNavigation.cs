using System.Windows.Controls;

namespace Shared.Navigation;

/// <summary>
/// The frame the main window shows its pages in.
/// </summary>
public static class GTNavigation
{
    public static Frame Frame { get; set; }

    public static void GoBack()
    {
        Frame.GoBack();
    }

    public static bool Navigate(Uri destination, object extraData = null)
    {
        return Frame.Navigate(destination, extraData);
    }
}
