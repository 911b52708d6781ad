/*
 * Dialog content that lists users not yet in a given group, lets the user tick them, and adds the
 * ticked ones to that group. The constructor binds a new GTUserGroupEntryViewModel to the list and
 * fills it. Apply adds the ticked users, while Save adds them and then closes. The Save and Apply
 * buttons are enabled only while at least one entry is ticked. Closing shows the top flyout and
 * refreshes the user-group view model registered in Ioc for this group.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GARDENOR.ViewModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using Shared.DB.Enums;
using Shared.Messages;
using Shared.Threading;
using GARDENOR.Shared.DB.DTO;

namespace GARDENOR.Configurator.UI.Controls.Dialogs
{
    /// <summary>
    /// Interaktionslogik für GTAddUserControl.xaml
    /// </summary>
    public partial class GTAddUserControl : UserControl
    {
        /// <summary>
        /// A private instance that backs the list; the view model refreshed through Ioc is a
        /// different object.
        /// </summary>
        internal GTUserGroupEntryViewModel GroupMember { get; }
        private readonly GTSimpleGroupDto _group;

        public GTAddUserControl(GTSimpleGroupDto group)
        {
            InitializeComponent();
            _group = group;
            GroupMember = new GTUserGroupEntryViewModel();
            GroupMemberControl.ItemsSource = GroupMember;
            LoadUserGroup();
        }

        private void AddUsers()
        {
            // Only the add loop is inside the dispatched block; the refresh, reload and button
            // update that follow are outside it.
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // ToList copies the ticked entries before the loop adds each one.
                var selectedUsers = GroupMember.Where(x => x.IsSelected).ToList();
                foreach (var sUser in selectedUsers)
                {
                    GTUserGroupEntryViewModel.OnAddUserToGroup(sUser.Id, _group);
                    // The local entries are updated with the group's id and name so they show the
                    // new membership.
                    sUser.GroupId = _group.Id;
                    sUser.GroupName = _group.Name;
                }
            });

            // Refreshes the registered user-group view model for this group, if Ioc has one.
            Ioc.Default.GetService<GTUserGroupEntryViewModel>()?.FetchUserGroupsEntries(_group.Id);

            // Reloads the users outside the group, then re-evaluates the buttons; nulls are passed
            // because the handler ignores them.
            LoadUserGroup();
            ChangeSelectionState(null, null);
        }

        private void Apply(object sender, RoutedEventArgs e)
        {
            AddUsers();
        }

        private void ChangeSelectionState(object sender, RoutedEventArgs e)
        {
            // Both buttons are enabled when any entry is ticked and disabled when none is or the
            // list is empty.
            SaveButton.IsEnabled = GroupMember.Any(x => x.IsSelected);
            ApplyButton.IsEnabled = GroupMember.Any(x => x.IsSelected);
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                WeakReferenceMessenger.Default.Send(new GTShowFlyout(GTShowFlyout.GTFlyoutPosition.Top));
                Ioc.Default.GetService<GTUserGroupEntryViewModel>()?.FetchUserGroupsEntries(_group.Id);
            });
        }

        private void LoadUserGroup()
        {            
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                GroupMember.LoadAllUsersNotInGroup(_group);
            }
            );
        }

        private void Save(object sender, RoutedEventArgs e)
        {
            AddUsers();
            // The add runs before Close, which then shows the flyout and refreshes the group view
            // model.
            Close(sender, e);
        }
    }
}
