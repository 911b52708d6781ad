using MahApps.Metro.Controls;
using Shared.ViewModel.MenuItem;

namespace Shared.ViewModel;

/// <summary>
/// Entry of the main menu; it navigates to NavigationDestination when one is set.
/// </summary>
public class GTMenuItem : HamburgerMenuIconItem, IGTMenuItem
{
    public bool IsNavigation => NavigationDestination != null;

    public System.Uri NavigationDestination { get; set; }
}
