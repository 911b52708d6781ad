using System.Collections.Generic;
using MahApps.Metro.Controls;
using Shared.ViewModel.MenuItem;

namespace Shared.ViewModel;

/// <summary>
/// Same members as GTMenuIconItem except Ui. A null NavigationDestination makes IsNavigation false.
/// </summary>
public class GTMenuIconItemDropDown: HamburgerMenuIconItem, IGTMenuItem
{
    /// <summary>
    /// Is this Menu item a real menu item to navigate somewhere?
    /// </summary>
    public bool IsNavigation => NavigationDestination != null;

    public string LabelLangKey { get; set; }
    public List<string> ListToShow { get; set; }
    public System.Uri NavigationDestination { get; set; }

    public string ToolTipLangKey { get; set; }

}
