/*
 * Dialog content that lists computers not yet in a given group, lets the user tick them, and adds
 * the ticked ones to that group. The constructor binds a new GTUserGroupEntryViewModel to the list
 * and fills it. Apply adds the ticked computers and reloads the list, while Save adds them and
 * then closes. The Save and Apply buttons are enabled only while at least one entry is ticked.
 * Closing asks for the top flyout and refreshes the computer-group view model registered in Ioc.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GARDENOR.ViewModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using Shared.Messages;
using Shared.Threading;
using GARDENOR.Shared.DB.DTO;

namespace GARDENOR.Configurator.UI.Controls.Dialogs
{
    /// <summary>
    /// Interaktionslogik für GTAddComputerControl.xaml
    /// </summary>
    public partial class GTAddComputerControl : ContentControl
    {
        /// <summary>
        /// A private instance, separate from any view model held by Ioc; it is both the list's
        /// items source and the source of the selection.
        /// </summary>
        internal GTUserGroupEntryViewModel GroupMember { get; }
        private readonly GTSimpleGroupDto _group;

        public GTAddComputerControl(GTSimpleGroupDto group)
        {
            InitializeComponent();
            _group = group;
            GroupMember = new GTUserGroupEntryViewModel();
            GroupMemberControl.ItemsSource = GroupMember;
            LoadComputerGroup();
        }

        private void AddComputer()
        {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // ToList copies the ticked entries before the loop runs.
                var selectedComputers = GroupMember.Where(x => x.IsSelected).ToList();
                foreach (var sComputer in selectedComputers)
                {
                    GTUserGroupEntryViewModel.OnAddComputerToGroup(sComputer.Id, _group);
                    // Updates the local entries so they carry the new group's id and name.
                    sComputer.GroupId = _group.Id;
                    sComputer.GroupName = _group.Name;
                }

                // Refreshes the computer-group view model from Ioc so that, if one is registered,
                // its member list for this group picks up the additions.
                Ioc.Default.GetService<GTComputerGroupEntryViewModel>()?.FetchComputerGroupsEntries(_group.Id);

                // Reloads the list of computers outside the group, then re-evaluates the buttons;
                // nulls are passed because the handler ignores its arguments.
                LoadComputerGroup();
                ChangeSelectionState(null, null);
            });
        }

        private void Apply(object sender, RoutedEventArgs e)
        {
            AddComputer();
        }

        private void ChangeSelectionState(object sender, RoutedEventArgs e)
        {
            // Both buttons follow the same rule: enabled when any entry is ticked, disabled on an
            // empty list.
            SaveButton.IsEnabled = GroupMember.Any(x => x.IsSelected);
            ApplyButton.IsEnabled = GroupMember.Any(x => x.IsSelected);
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                WeakReferenceMessenger.Default.Send(new GTShowFlyout(GTShowFlyout.GTFlyoutPosition.Top));
                Ioc.Default.GetService<GTComputerGroupEntryViewModel>()?.FetchComputerGroupsEntries(_group.Id);
            });
        }

        private void LoadComputerGroup()
        {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() => GroupMember.LoadAllComputerNotInGroup(_group));
        }

        private void Save(object sender, RoutedEventArgs e)
        {
            AddComputer();
            // The add runs first; Close then shows the flyout and refreshes the group view model.
            Close(sender, e);
        }
    }
}
