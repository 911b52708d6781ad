/*
 * An observable list of the projects the database reports as not in a given project group; each
 * fetch clears and refills it, while the static add call writes to the database without refreshing
 * the list.
 */
using System.Collections.ObjectModel;
using GARDENOR.Shared.DApp.Generic;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.DB.DTO;

namespace GARDENOR.ViewModel {
    /// <summary>
    /// Projects offered for a project group: those not yet in it.
    /// </summary>
    public class GTProjectGroupEntryViewModel : ObservableCollection<GTProjectGroupEntryDto> {
        public void FetchProjectGroupsEntries(long groupId) {
            LoadAllProjectsNotInProjectGroup(groupId);
        }

        public void LoadAllProjectsNotInProjectGroup(long groupId) {
            Clear();
            foreach (var project in GTDataBase.GetInstance().GetProjectsNotInProjectGroup(groupId)) Add(project);
        }

        public static void OnAddProjectToProjectGroup(long id, GTProjectType projectType, long groupId) {
            GTDataBase.GetInstance().AddProjectToProjectGroup(id, projectType, groupId);
        }
    }
}
