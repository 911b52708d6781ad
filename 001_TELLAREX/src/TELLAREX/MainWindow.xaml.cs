/*
 * Code-behind for the main window. It wires a navigation Frame whose pages are shown in the
 * hamburger menu control, and rebuilds the settings menu entry whenever the language or theme
 * changes. It also opens top flyouts on request and recolors the top border when the app status
 * holds a versions warning. Closing the window is cancelled and turned into a GTShutdownMessage.
 * MetroWindow_Initialized runs before Loaded: it creates the Frame and subscribes LoadStartPage,
 * which needs that Frame for navigation.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Navigation;
using CommunityToolkit.Mvvm.DependencyInjection;
using GARDENOR.Context;
using GARDENOR.Shared.UI;
using TELLAREX.UI;
using MahApps.Metro.Controls;
using SVGImage.SVG;
using Shared;
using Shared.Navigation;
using TELLAREX.ViewModel;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.ViewModel;
using Shared.i18n;

namespace TELLAREX;

public partial class MainWindow
{
    /// <summary>
    /// Sets the same default border color that AfterAppStatusChanged uses when there is no warning.
    /// It builds the settings entry once before subscribing to later language and theme changes.
    /// </summary>
    public MainWindow()
    {
        InitializeComponent();
        GTAbstractGlobals.BaseUri = BaseUriHelper.GetBaseUri(this);
        BorderTop.BorderBrush = new SolidColorBrush(Color.FromArgb(255, 62, 78, 104));
        GTGlobals.TellarexAppStatus.GetAppStati().PropertyChanged += AfterAppStatusChanged;
        ReloadSettingsMenu();

        GTMessenger.Register<GTShowFlyout>(this, ShowFlyout);

        GTMessenger.Register<GTLangChangedMessage>(this, ReloadSettingsMenu);
        GTMessenger.Register<GTThemeChangedMessage>(this, ReloadSettingsMenu);
    }

    /// <summary>
    /// Removes the status subscription on the UI thread. Any exception is discarded so that none
    /// can escape the finalizer.
    /// </summary>
    ~MainWindow()
    {
        try
        {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                GTGlobals.TellarexAppStatus.GetAppStati().PropertyChanged -= AfterAppStatusChanged;
            });
        }
        catch
        {}
    }

    private void ReloadSettingsMenu(object recipient, GTThemeChangedMessage obj)
    {
        ReloadSettingsMenu();
    }

    private void ReloadSettingsMenu(object recipient, GTLangChangedMessage obj)
    {
        ReloadSettingsMenu();
    }

    /// <summary>
    /// Builds a new settings entry with freshly translated label and tooltip on the UI thread and
    /// passes it to the main view model. If Ioc.Default has no main view model yet, nothing
    /// happens. Each call creates a new GTSettingsMenu.
    /// </summary>
    private void ReloadSettingsMenu()
    {
        GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
        {
            var mainViewModel = (GTMainViewModel)Ioc.Default.GetService<GTAbstractMainViewModel>();
            if (mainViewModel == null)
            {
                return;
            }
            GTMenuIconItem gardenorSettings = new GTMenuIconItem()
            {
                Icon = new SVGImage.SVG.SVGImage()
                {
                    Source = "TELLAREX;component/Icons/gardenor_menu_settings_stroke.svg",
                    Width = 20,
                    Height = 20,
                    OverrideColor = Color.FromRgb(255, 255, 255),
                },
                Label = GTLangUtil.GetTranslation("Menu_Settings"),
                ToolTip = GTLangUtil.GetTranslation("Menu_Settings_Tooltip"),
                LabelLangKey = "Menu_Settings",
                ToolTipLangKey = "Menu_Settings_Tooltip",
                Ui = new GTSettingsMenu(),
                Tag = "SettingsMenu"
            };

            mainViewModel.AddSettingMenu(gardenorSettings);
        });
    }

    /// <summary>
    /// Only the Top position is handled; for other positions the flyout is left as it is, but
    /// PostLoad still runs.
    /// </summary>
    private void ShowFlyout(object recipient, GTShowFlyout msg)
    {
        if (msg.Position == GTShowFlyout.GTFlyoutPosition.Top)
        {
            FlyInContentTop.Content = msg.Content;
            FlyoutTop.IsOpen = msg.Show;
        }

        msg.PostLoad?.Invoke();
    }

    private void LoadStartPage(object sender, RoutedEventArgs e)
    {
        GTNavigation.Navigate(new Uri("UI/GTStartPage.xaml", UriKind.RelativeOrAbsolute));
        if (GTGlobals.CmdArgs.ContainsKey("gardenor:update"))
        {
            GTNavigation.Navigate(new Uri("UI/Wizard/GTUpdateStageWizard.xaml", UriKind.RelativeOrAbsolute));
        }
        // Unsubscribes itself, so the start page (and the update wizard when gardenor:update is
        // given) only loads on the first Loaded event.
        Loaded -= LoadStartPage;
    }

    /// <summary>
    /// Custom placement for the settings context menu. X is the status bar's position in the window
    /// shifted by 48*scale - 48, which is 0 at scale 1 and 24 at scale 1.5. Y puts the popup's
    /// bottom edge just above the status bar. If no status bar named StatBar is found, the window
    /// origin and a bar height of 30 are used.
    /// </summary>
    public CustomPopupPlacement[] PlacementForPopup(System.Windows.Size popupSize, System.Windows.Size targetSize, System.Windows.Point offset)
    {
        var statusBar = FindChild<GTStatusBar>(this, "StatBar");

        var scale = GetScalingFactor();
            
        var statusBarPosition = statusBar?.TransformToAncestor(this).Transform(new Point(48 * scale - 48, 0)) ?? this.TransformToAncestor(this).Transform(new Point(0, 0));
        var popupPosition = new CustomPopupPlacement(new Point(statusBarPosition.X, targetSize.Height - popupSize.Height - (statusBar?.ActualHeight ?? 30) * scale), PopupPrimaryAxis.Horizontal);
        return new[] { popupPosition };
    }

    /// <summary>
    /// Any status property change re-evaluates the border: it uses the warning brush from resources
    /// while VersionsWarning is present, otherwise the constructor's default color.
    /// </summary>
    private void AfterAppStatusChanged(object? sender, PropertyChangedEventArgs e)
    {
        GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
        {
            SolidColorBrush col = GTGlobals.TellarexAppStatus.Contains(AppStatus.TellaRexAppStates.VersionsWarning) ?
                FindResource("GT.Brushes.WarningColor") as SolidColorBrush : new SolidColorBrush(Color.FromArgb(255, 62, 78, 104));
            BorderTop.BorderBrush = col;
        });
    }

    /// <summary>
    /// Depth-first search of the visual tree. A child that is not a T is searched recursively, and
    /// the first T whose FrameworkElement name equals childName wins; when childName is empty, any
    /// T wins. A T with a different name is skipped without searching its descendants.
    /// </summary>
    private static T? FindChild<T>(DependencyObject parent, string childName) where T : DependencyObject
    {
        // Confirm parent is valid.
        if (parent == null) return null;

        T? foundChild = null;

        int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
        for (int i = 0; i < childrenCount; i++)
        {
            var child = VisualTreeHelper.GetChild(parent, i);
            // If the child is not of the request child type child
            if (child is not T childType)
            {
                // recursively drill down the tree
                foundChild = FindChild<T>(child, childName);

                // If the child is found, break so we do not overwrite the found child.
                if (foundChild != null) break;
                continue;
            }
            // If the child's name is set for search
            if (!string.IsNullOrEmpty(childName))
            {
                // If the child's name is of the request name
                if (child is not FrameworkElement frameworkElement || frameworkElement.Name != childName)
                {
                    continue;
                }
                // found
                foundChild = childType;
                break;
            }

            // child element found.
            foundChild = childType;
            break;
        }

        return foundChild;
    }

    private static float GetScalingFactor()
    {
        // Divides the Windows Forms primary screen width by the WPF SystemParameters width. For
        // example, 2880 / 1920 gives 1.5, and the result is 1 when there is no primary screen.
        return (float)((System.Windows.Forms.Screen.PrimaryScreen?.Bounds.Width ??SystemParameters.PrimaryScreenWidth) / SystemParameters.PrimaryScreenWidth);
    }
        
    private void GoBack_OnClick(object sender, RoutedEventArgs e)
    {
        GTNavigation.GoBack();
    }

    private void MetroWindow_Initialized(object s, EventArgs e)
    {
        // Creates the shared navigation Frame with its built-in navigation UI hidden.
        // SplitViewFrame_OnNavigated then copies each navigated page into the hamburger menu
        // control.
        GTNavigation.Frame = new Frame
        {
            NavigationUIVisibility = NavigationUIVisibility.Hidden
        };
        GTNavigation.Frame.Navigated += SplitViewFrame_OnNavigated;
        Loaded += LoadStartPage;
    }

    /// <summary>
    /// Anchors the settings item's context menu to the window with PlacementForPopup and opens it.
    /// StaysOpen keeps it open when the user clicks elsewhere.
    /// </summary>
    private void OpenSettingsMenu(GTSettingsMenu itemUi)
    {
        var contextMenu = itemUi.MenuItem.ContextMenu;
        if (contextMenu == null)
        {
            return;
        }
            
        contextMenu.PlacementTarget = this;

        contextMenu.HasDropShadow = false;
        contextMenu.HorizontalOffset = 0;
        contextMenu.VerticalOffset = 0;
        contextMenu.Placement = PlacementMode.Custom;

        contextMenu.PlacementTarget = this;

        contextMenu.CustomPopupPlacementCallback = PlacementForPopup;

        contextMenu.IsOpen = true;
        contextMenu.StaysOpen = true;
    }

    /// <summary>
    /// Marks the click as handled, then opens a menu only when the clicked button's data context is
    /// an IGTMenuHasUi whose Ui is a GTSettingsMenu.
    /// </summary>
    private void ShowUserMenu(object sender, RoutedEventArgs e)
    {
        e.Handled = true;
        var menuItem = (e.OriginalSource as Button)?.DataContext as IGTMenuHasUi;
        if (menuItem == null)
        {
            return;
        }
        if(menuItem.Ui is GTSettingsMenu settingsMenu)
        {
            OpenSettingsMenu(settingsMenu);
        }
    }

    private void SplitViewFrame_OnNavigated(object sender, NavigationEventArgs e)
    {
        HamburgerMenuControl.Content = e.Content;
        GoBackButton.Visibility = GTNavigation.Frame.CanGoBack ? Visibility.Visible : Visibility.Hidden;
    }

    /// <summary>
    /// Inside a menu item grid, the tooltip shows only while that grid is under the mouse. Anywhere
    /// else, it shows only while the main window is active.
    /// </summary>
    private void ToolTip_OnOpened(object sender, RoutedEventArgs e)
    {
        if (sender is not GTToolTip tp)
        {
            return;
        }
            
        var menuItem = (tp.TemplatedParent as ContentPresenter)?.Parent as Grid;
        if (menuItem != null)
        {
            tp.Visibility = menuItem.IsMouseOver ? Visibility.Visible : Visibility.Collapsed;
        }
        else
        {
            tp.Visibility = MainWnd.IsActive ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    private void Window_Closing(object sender, CancelEventArgs e)
    {
        // The window is not closed directly; the shutdown message lets App.CloseApplication end
        // the process.
        e.Cancel = true;
        GTMessenger.Send(new GTShutdownMessage());
    }

    private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
        (DataContext as GTAbstractMainViewModel)?.ExecuteShortcut(e.Key);
    }

    /// <summary>
    /// Navigation items navigate, and the options selection is cleared. For options items,
    /// SelectedIndex is copied from the sender, or set to 0 when the sender is not a HamburgerMenu.
    /// The pane is then closed.
    /// </summary>
    private void HamburgerMenuControl_OnItemInvoked(object sender, HamburgerMenuItemInvokedEventArgs e)
    {
        var menuItem = e.InvokedItem as GTMenuItem;
        if (menuItem?.IsNavigation == true)
        {
            GTNavigation.Navigate(menuItem.NavigationDestination, menuItem);
        }

        HamburgerMenuControl.SelectedOptionsIndex = -1;

        if (e.IsItemOptions)
        {
            HamburgerMenuControl.SelectedIndex = (sender as HamburgerMenu)?.SelectedIndex ?? 0;
        }

        HamburgerMenuControl.IsPaneOpen = false;
    }

    /// <summary>
    /// Button-click form of the same handler. The item comes from the clicked button's DataContext,
    /// and SelectedIndex is left as it is.
    /// </summary>
    private void HamburgerMenuControl_OnItemInvoked(object sender, RoutedEventArgs e)
    {
        var menuItem = ((e.OriginalSource as Button)?.DataContext as GTMenuItem);
        if (menuItem?.IsNavigation == true)
        {
            GTNavigation.Navigate(menuItem.NavigationDestination, menuItem);
        }

        HamburgerMenuControl.SelectedOptionsIndex = -1;
        HamburgerMenuControl.IsPaneOpen = false;
    }
}
