/*
 * Base for view models that show the application menu. Menu and OptionsMenu return static
 * collections, so every instance shares the same items, and SelectedPage holds the selected index.
 */
using System.Collections.ObjectModel;
using GARDENOR.Context;
using MahApps.Metro.Controls;
using System;
using CommunityToolkit.Mvvm.Messaging;

namespace Shared.ViewModel;

public abstract class GTMenuViewModelBase : GTBindableBaseNoValidation
{
    #region Private fields

    private static readonly ObservableCollection<GTMenuItem> AppMenu = new();
    private static readonly ObservableCollection<HamburgerMenuItem> AppOptionsMenu = new();
    private int _selectedPage;

    #endregion

    /// <summary>
    /// Reference to global AppContext
    /// </summary>
    protected GTAppContext AppContext => GTContextProvider.AppContext;

    public ObservableCollection<GTMenuItem> Menu => AppMenu;
    public ObservableCollection<HamburgerMenuItem> OptionsMenu => AppOptionsMenu;

    public int SelectedPage
    {
        get => _selectedPage;
        set
        {
            // Negative values such as -1 are ignored, so the last valid page index stays selected.
            if (value < 0)
            {
                return;
            }

            SetProperty(ref _selectedPage, value);
        }
    }

    protected GTMenuViewModelBase()
    {
    }
}
