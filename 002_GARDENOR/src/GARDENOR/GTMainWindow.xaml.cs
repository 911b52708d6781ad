using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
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
using Shared.ViewModel;

namespace GARDENOR;

/// <summary>
/// The configurator window: user, computer and project groups and the sync servers. It shows the
/// flyouts the screens ask for; the main view model answers the progress and ask-user messages.
/// </summary>
public partial class GTMainWindow
{
    private readonly GTComputerUserGroupViewModel _userGroups = new();
    private readonly GTComputerUserGroupViewModel _computerGroups = new();

    public GTMainWindow()
    {
        DataContext = Ioc.Default.GetService<GTAbstractMainViewModel>();
        InitializeComponent();
        GTMessenger.Register<GTShowFlyout>(this, ShowFlyout);

        _userGroups.FetchUserGroups();
        _computerGroups.FetchComputerGroups();
        UserGroups.ItemsSource = _userGroups;
        ComputerGroups.ItemsSource = _computerGroups;
        ProjectGroups.ItemsSource = GTDataBase.GetInstance().GetProjectGroups();
        UserMembers.ItemsSource = Ioc.Default.GetService<GTUserGroupEntryViewModel>();
        ComputerMembers.ItemsSource = Ioc.Default.GetService<GTComputerGroupEntryViewModel>();
        LdapQueries.ItemsSource = Ioc.Default.GetService<GTLdapGroupEntryViewModel>();
        LdapUsers.ItemsSource = Ioc.Default.GetService<GTLdapUserViewModel>();
    }

    private void AddComputers(object sender, RoutedEventArgs e)
    {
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
        if (ComputerGroups.SelectedItem is GTSimpleGroupDto group)
            Ioc.Default.GetService<GTComputerGroupEntryViewModel>().FetchComputerGroupsEntries(group.Id);
    }

    private void NewComputerGroup(object sender, RoutedEventArgs e)
    {
        ComputerGroups.SelectedItem = _computerGroups.CreateNewGroup(GTGroupType.Computer);
    }

    private void NewUserGroup(object sender, RoutedEventArgs e)
    {
        UserGroups.SelectedItem = _userGroups.CreateNewGroup(GTGroupType.User);
    }

    private void ProjectGroupChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ProjectGroups.SelectedItem is GTSimpleGroupDto group)
            GTMessenger.Send(new GTCurrentGroupChanged(group.Id));
    }

    private void SaveLdapQuery(object sender, DataGridRowEditEndingEventArgs e)
    {
        if (e.EditAction == DataGridEditAction.Commit && e.Row.Item is GTLdapGroupQueryViewModel query)
            Dispatcher.BeginInvoke(new Action(query.SaveGroup));
    }

    private void ShowFlyout(object recipient, GTShowFlyout msg)
    {
        if (msg.Position == GTShowFlyout.GTFlyoutPosition.Top)
        {
            FlyInContentTop.Content = msg.Content;
            FlyoutTop.IsOpen = msg.Show;
        }

        msg.PostLoad?.Invoke();
    }

    private void UserGroupChanged(object sender, SelectionChangedEventArgs e)
    {
        if (UserGroups.SelectedItem is not GTSimpleGroupDto group) return;
        Ioc.Default.GetService<GTUserGroupEntryViewModel>().FetchUserGroupsEntries(group.Id);
        Ioc.Default.GetService<GTLdapGroupEntryViewModel>().Fetch(group.Id);
    }

    private void Window_Closing(object sender, CancelEventArgs e)
    {
        GTMessenger.Send(new GTShutdownMessage());
    }
}
