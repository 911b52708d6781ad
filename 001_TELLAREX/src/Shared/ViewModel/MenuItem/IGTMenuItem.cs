/*
 * Menu entry contract: whether it navigates, and to which page.
 */
namespace Shared.ViewModel.MenuItem;

public interface IGTMenuItem
{
    bool IsNavigation { get; }

    System.Uri NavigationDestination { get; }
}
