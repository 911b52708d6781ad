/*
 * Holds, for one group id, the role projects stored in the database (Projects) and every project
 * in GTProjectRegistry (PrjList). FilterFunc tells a view which PrjList entries belong to the
 * group. A GTCurrentGroupChanged message sets GroupId, and every assignment of GroupId reloads
 * both lists. The selected project drives DeleteIsEnabled and is the target of
 * RemoveProjectFromGroup.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GARDENOR.Core;
using GARDENOR.Messages;
using GARDENOR.Shared.DB;
using Shared.DB.Model;
using Shared.ViewModel;
using Shared.DApp.Generic;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;

namespace GARDENOR.ViewModel {
    public class GTRoleProjectViewModel : GTBindableBaseNoValidation {
        private readonly GTProjectRegistry _registry;

        private bool _deleteIsEnabled;
        private long _groupId;
        private ObservableCollection<IGTGenericProject> _prjList;
        private ObservableCollection<GTRoleProjectDto> _projects;
        private IGTGenericProject _selectedPrj;

        //	IoC
        public GTRoleProjectViewModel() {
            _registry = Ioc.Default.GetService<GTProjectRegistry>();
            Projects = new ObservableCollection<GTRoleProjectDto>();
            PrjList = new ObservableCollection<IGTGenericProject>();

            // Register throws if this recipient is already registered for the message type, hence
            // the check.
            if (!WeakReferenceMessenger.Default.IsRegistered<GTCurrentGroupChanged>(this))
                WeakReferenceMessenger.Default.Register<GTCurrentGroupChanged>(this, OnGroupChanged);
        }
        public bool DeleteIsEnabled {
            get => _deleteIsEnabled;
            set=> SetProperty(ref _deleteIsEnabled, value);
        }


        public long GroupId {
            get => _groupId;
            set {
                // Assigning the current id again reloads as well, so a reload picks up changes.
                SetProperty(ref _groupId, value);
                Fetch();
            }
        }
        public ObservableCollection<IGTGenericProject> PrjList {
            get => _prjList; 
            set => SetProperty(ref _prjList, value);
        }

        public ObservableCollection<GTRoleProjectDto> Projects {
            get => _projects;
            set => SetProperty(ref _projects, value);
        }
        public IGTGenericProject SelectedPrj {
            get => _selectedPrj;
            set {
                SetProperty(ref _selectedPrj, value);
                DeleteIsEnabled = value != null;
            }
        }


        /// <summary>
        /// Both lists are cleared and refilled. PrjList always receives every registry project
        /// whatever the group, and callers narrow it with FilterFunc.
        /// </summary>
        public void Fetch() {
            Projects.Clear();
            PrjList.Clear();
            var dBProjects = GTDataBase.GetInstance().GetProjectsForRole(GroupId);
            foreach (var prj in dBProjects) {
                Projects.Add(prj);
            }

            foreach (var prj in _registry) {
                PrjList.Add(prj);
            }
        }

        public bool FilterFunc(IGTGenericProject p) {
            // Both id and type must match: a project with Id 5 of one type is not counted as
            // assigned by a role entry with ProjectId 5 of another type.
            return Projects.Any(x => x.ProjectId == p.Id && p.ProjectType == x.ProjectType);
        }

        public void RemoveProjectFromGroup() {
            // SelectedPrj must not be null, or this throws NullReferenceException; the lists are
            // reloaded afterwards.
            GTDataBase.GetInstance().RemoveProjectFromProjectGroup(SelectedPrj.Id, SelectedPrj.ProjectType, GroupId);
            Fetch();
        }

        private void OnGroupChanged(object recipient, GTCurrentGroupChanged message) {
            // Setting GroupId reloads the lists, and the selection is cleared because it refers to
            // the previous group's data.
            GroupId = message.GroupId;
            SelectedPrj = null;
        }
    }
}
