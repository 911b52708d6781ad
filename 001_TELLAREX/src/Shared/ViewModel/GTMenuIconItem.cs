using System.Collections.Generic;
using MahApps.Metro.Controls;
using Shared.ViewModel.MenuItem;

namespace Shared.ViewModel;

/// <seealso cref="MahApps.Metro.Controls.HamburgerMenuIconItem" />
public class GTMenuIconItem : HamburgerMenuIconItem, IGTMenuHasUi, IGTMenuItem
{
    /// <summary>
    /// Is this Menu item a real menu item to navigate somewhere?
    /// </summary>
    public bool IsNavigation => NavigationDestination != null;

    public string LabelLangKey { get; set; }
    public List<string> ListToShow { get; set; }
    /// <summary>
    /// Null marks a non-navigating item; IsNavigation derives from it.
    /// </summary>
    public System.Uri NavigationDestination { get; set; }

    public string ToolTipLangKey { get; set; }

    /// <summary>
    /// Untyped, so any object can be attached.
    /// </summary>
    public object Ui { get; set; }
}
