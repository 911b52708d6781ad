using MahApps.Metro.Controls;
using Shared.ViewModel.MenuItem;

namespace Shared.ViewModel;

/// <summary>
/// Standard Menu item with a glyph (icon)
/// </summary>
/// <seealso cref="MahApps.Metro.Controls.HamburgerMenuIconItem" />
/// <seealso cref="MahApps.Metro.Controls.HamburgerMenuItem" />
public class GTStandardMenuItem : HamburgerMenuIconItem, IGTMenuItem
{
    /// <summary>
    /// Is this Menu item a real menu item to navigate somewhere?
    /// </summary>
    public bool IsNavigation => NavigationDestination != null;

    /// <summary>
    /// Key stored with the item; nothing in this class reads it.
    /// </summary>
    public string LabelLangKey { get; set; }
    /// <summary>
    /// Null means the item does not navigate; IsNavigation then returns false.
    /// </summary>
    public System.Uri NavigationDestination { get; set; }

    public string ToolTipLangKey { get; set; }
}
