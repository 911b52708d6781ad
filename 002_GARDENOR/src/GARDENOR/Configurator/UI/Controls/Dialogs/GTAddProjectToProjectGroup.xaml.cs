/*
 * Dialog control that lists projects not yet in the project group identified by _groupId and adds
 * the ticked ones to it. Each project is added together with its project type. In AddUsers the add
 * loop runs directly, not through the UI dispatcher, and afterwards the project-group and
 * role-project view models are refetched from Ioc. Apply adds the projects and then reloads the
 * list. Save adds them and then closes, which refreshes the group, asks the project grid to reload
 * and shows the top flyout.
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
    /// Interaktionslogik für GTAddProjectToProjectGroup.xaml
    /// </summary>
    public partial class GTAddProjectToProjectGroup : UserControl
    {
        internal GTProjectGroupEntryViewModel GroupMember { get; }
        private readonly long _groupId;

        public GTAddProjectToProjectGroup(long groupId)
        {
            InitializeComponent();
            _groupId = groupId;
            GroupMember = new GTProjectGroupEntryViewModel();
            GroupMemberControl.ItemsSource = GroupMember;
            LoadProjects();
        }

        private void AddUsers()
        {
            var selectedProjects = GroupMember.Where(x => x.IsSelected).ToList();
            // Each ticked project is added to the group by its id and its project type.
            foreach (var sProject in selectedProjects) GTProjectGroupEntryViewModel.OnAddProjectToProjectGroup(sProject.Id, sProject.ProjectType, _groupId);
            ChangeSelectionState(null, null);
            // Both refetches are skipped silently when Ioc has no such view model registered.
            Ioc.Default.GetService<GTProjectGroupEntryViewModel>()?.FetchProjectGroupsEntries(_groupId);
            Ioc.Default.GetService<GTRoleProjectViewModel>()?.Fetch();
        }

        private void Apply(object sender, RoutedEventArgs e)
        {
            AddUsers();
            // Reloads after adding so the projects just added drop out of the list.
            LoadProjects();
        }

        private void ChangeSelectionState(object sender, RoutedEventArgs e)
        {
            SaveButton.IsEnabled = GroupMember.Any(x => x.IsSelected);
            ApplyButton.IsEnabled = GroupMember.Any(x => x.IsSelected);
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            Ioc.Default.GetService<GTProjectGroupEntryViewModel>()?.FetchProjectGroupsEntries(_groupId);
            WeakReferenceMessenger.Default.Send(new GTReloadProjectGridMessage());
            // Save calls Close too, so both paths send the grid reload and the top-flyout message.
            WeakReferenceMessenger.Default.Send(new GTShowFlyout(GTShowFlyout.GTFlyoutPosition.Top));
        }

        private void LoadProjects()
        {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                GroupMember.LoadAllProjectsNotInProjectGroup(_groupId);
            }
            );
        }

        private void Save(object sender, RoutedEventArgs e)
        {
            AddUsers();
            Close(sender, e);
        }
    }
}
