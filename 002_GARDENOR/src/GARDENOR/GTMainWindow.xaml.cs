/*
 * Connects the configurator window's lists to the group data. The window owns the two collections
 * for user and computer groups, and it takes the member, LDAP query and LDAP user lists from the
 * Ioc singletons that App registers. LoadGroups fills the group lists at construction and again on
 * every GTDatabaseLoaded. When the selection changes, the handlers pass the group's id to those
 * singletons, or send it as GTCurrentGroupChanged for project groups. LDAP rows are saved only
 * after the grid has finished its commit, by posting the save to the dispatcher. Closing the
 * window sends GTShutdownMessage, which App answers by shutting down.
 */
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CommunityToolkit.Mvvm.DependencyInjection;
using GARDENOR.Configurator.UI.Controls.Dialogs;
using GARDENOR.Messages;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.ViewModel.Group;
using GARDENOR.Shared.DB.DTO;
using GARDENOR.ViewModel;
using Shared.DB.Enums;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.Util;
using Shared.ViewModel;

namespace GARDENOR;

/// <summary>
/// The configurator window: user, computer and project groups and the sync servers. It shows the
/// flyouts and help pages the screens ask for; the main view model answers the progress and ask-user
/// messages and the F-keys.
/// </summary>
public partial class GTMainWindow
{
    /// <summary>
    /// The grids are bound to these two instances once, in the constructor. LoadGroups fetches into
    /// the same instances on every database load.
    /// </summary>
    private readonly GTComputerUserGroupViewModel _userGroups = new();
    private readonly GTComputerUserGroupViewModel _computerGroups = new();

    public GTMainWindow()
    {
        // Set before InitializeComponent, so the bindings the XAML creates resolve against the
        // main view model as the controls are built.
        DataContext = Ioc.Default.GetService<GTAbstractMainViewModel>();
        // The sync servers' page asks for its help page while InitializeComponent creates it.
        GTMessenger.Register<GTHelpBrowseMessage>(this, ShowHelp);
        InitializeComponent();
        // Registered only after InitializeComponent, because ShowFlyout uses FlyoutTop and
        // FlyInContentTop, which exist once the XAML is loaded.
        GTMessenger.Register<GTShowFlyout>(this, ShowFlyout);
        // GTDatabaseLoaded is sent from GTDataBase's GTDbSelectedMessage handler, so the reload is
        // routed to the UI thread.
        GTMessenger.Register<GTDatabaseLoaded>(this, (_, _) => GTDispatcherHelper.CheckBeginInvokeOnUI(LoadGroups));

        // The group lists are filled before the grids get them as ItemsSource.
        LoadGroups();
        UserGroups.ItemsSource = _userGroups;
        ComputerGroups.ItemsSource = _computerGroups;
        // These are the same singletons that the selection handlers below fill, so whatever they
        // fetch shows up in these grids.
        UserMembers.ItemsSource = Ioc.Default.GetService<GTUserGroupEntryViewModel>();
        ComputerMembers.ItemsSource = Ioc.Default.GetService<GTComputerGroupEntryViewModel>();
        LdapQueries.ItemsSource = Ioc.Default.GetService<GTLdapGroupEntryViewModel>();
        LdapUsers.ItemsSource = Ioc.Default.GetService<GTLdapUserViewModel>();
    }

    private void AddComputers(object sender, RoutedEventArgs e)
    {
        // Does nothing without a selected computer group. The flyout's control receives the group
        // that the computers are added to.
        if (ComputerGroups.SelectedItem is GTSimpleGroupDto group)
            GTMessenger.Send(new GTShowFlyout(GTShowFlyout.GTFlyoutPosition.Top, true, new GTAddComputerControl(group)));
    }

    private void AddUsers(object sender, RoutedEventArgs e)
    {
        if (UserGroups.SelectedItem is GTSimpleGroupDto group)
            GTMessenger.Send(new GTShowFlyout(GTShowFlyout.GTFlyoutPosition.Top, true, new GTAddUserControl(group)));
    }

    private void ComputerGroupChanged(object sender, SelectionChangedEventArgs e)
    {
        // Loads the entries of the newly selected computer group into the shared view model that
        // ComputerMembers shows.
        if (ComputerGroups.SelectedItem is GTSimpleGroupDto group)
            Ioc.Default.GetService<GTComputerGroupEntryViewModel>().FetchComputerGroupsEntries(group.Id);
    }

    /// <summary>
    /// The row's DataContext identifies the query, and only a stored query (IntId above 0) is
    /// removed, through OnRemoveComputerFromGroup.
    /// </summary>
    private void DeleteLdapQuery(object sender, RoutedEventArgs e)
    {
        // The blank row at the end holds no stored query yet.
        if ((sender as FrameworkElement)?.DataContext is GTLdapGroupQueryViewModel { QueryDto.IntId: > 0 } query)
            Ioc.Default.GetService<GTLdapGroupEntryViewModel>().OnRemoveComputerFromGroup(query.QueryDto.IntId);
    }

    private void LoadGroups()
    {
        _userGroups.FetchUserGroups();
        _computerGroups.FetchComputerGroups();
        // Gets a new list on each call, ordered by the groups' Pos.
        ProjectGroups.ItemsSource = GTDataBase.GetInstance().GetProjectGroups();
    }

    private void NewComputerGroup(object sender, RoutedEventArgs e)
    {
        // Selecting the created group raises ComputerGroupChanged, so its members are fetched at
        // once.
        ComputerGroups.SelectedItem = _computerGroups.CreateNewGroup(GTGroupType.Computer);
    }

    private void NewUserGroup(object sender, RoutedEventArgs e)
    {
        UserGroups.SelectedItem = _userGroups.CreateNewGroup(GTGroupType.User);
    }

    private void ProjectGroupChanged(object sender, SelectionChangedEventArgs e)
    {
        // Nothing is fetched here; the project screens learn of the choice only through
        // GTCurrentGroupChanged.
        if (ProjectGroups.SelectedItem is GTSimpleGroupDto group)
            GTMessenger.Send(new GTCurrentGroupChanged(group.Id));
    }

    private void SaveLdapQuery(object sender, DataGridRowEditEndingEventArgs e)
    {
        // RowEditEnding fires before the edit reaches the item. BeginInvoke runs SaveGroup after
        // the grid has committed, so it sees the new values. Cancelled edits are not saved.
        if (e.EditAction == DataGridEditAction.Commit && e.Row.Item is GTLdapGroupQueryViewModel query)
            Dispatcher.BeginInvoke(new Action(query.SaveGroup));
    }

    private void SaveLdapUser(object sender, DataGridRowEditEndingEventArgs e)
    {
        // The same deferral as for queries: the committed user row is stored as a shadow user by
        // its SID.
        if (e.EditAction == DataGridEditAction.Commit && e.Row.Item is GTSimpleGroupEntryDto user)
            Dispatcher.BeginInvoke(new Action(() => GTLdapGroupEntryViewModel.SaveShadowUser(user)));
    }

    private void ShowFlyout(object recipient, GTShowFlyout msg)
    {
        // Only top flyouts are placed. A message with Show false closes the flyout but still
        // replaces its content.
        if (msg.Position == GTShowFlyout.GTFlyoutPosition.Top)
        {
            FlyInContentTop.Content = msg.Content;
            FlyoutTop.IsOpen = msg.Show;
        }

        // PostLoad runs for every position, including ones that are not shown.
        msg.PostLoad?.Invoke();
    }

    /// <summary>
    /// The page from the help folder, as TELLAREX's wizards show theirs; once the window is made.
    /// </summary>
    private void ShowHelp(object recipient, GTHelpBrowseMessage msg)
    {
        // Posted to the dispatcher because the message can arrive during InitializeComponent,
        // before HelpBrowser exists. If the help file is missing, the browser keeps its page.
        Dispatcher.BeginInvoke(new Action(() =>
        {
            var page = GTAppUtil.GetTellarexHelpFile(msg.Page);
            if (File.Exists(page)) HelpBrowser.Navigate(new Uri(page));
        }));
    }

    private void UserGroupChanged(object sender, SelectionChangedEventArgs e)
    {
        // Both the member list and the LDAP query list follow the selected user group.
        if (UserGroups.SelectedItem is not GTSimpleGroupDto group) return;
        Ioc.Default.GetService<GTUserGroupEntryViewModel>().FetchUserGroupsEntries(group.Id);
        Ioc.Default.GetService<GTLdapGroupEntryViewModel>().Fetch(group.Id);
    }

    private void Window_Closing(object sender, CancelEventArgs e)
    {
        // App answers this message by sending GTPreShutdownMessage and calling Shutdown.
        GTMessenger.Send(new GTShutdownMessage());
    }

    /// <summary>
    /// Preview events tunnel from the window down, so every key, including keys typed into grids,
    /// reaches the shortcuts first. e.Handled is left unchanged.
    /// </summary>
    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        (DataContext as GTAbstractMainViewModel)?.ExecuteShortcut(e.Key);
    }
}
