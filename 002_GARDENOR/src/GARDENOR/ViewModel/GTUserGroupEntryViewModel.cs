/*
 * An observable list of group entries that reloads itself from the database: each load calls
 * GetUsers or GetComputers with a group id and a flag (false for the fetch of a group's rows, true
 * for the Not-In-Group loads) and hands the result to FillList, which clears before adding, so
 * every load replaces the rows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.DB.DTO;

namespace GARDENOR.ViewModel {
    /// <summary>
    /// Member rows of a user group, or the users (computers) that can still be added to one.
    /// </summary>
    public class GTUserGroupEntryViewModel : ObservableCollection<GTSimpleGroupEntryDto> {
        public void FetchUserGroupsEntries(long groupId) {
            FillList(GTDataBase.GetInstance().GetUsers(groupId, false));
        }

        public void LoadAllComputerNotInGroup(GTSimpleGroupDto group) {
            FillList(GTDataBase.GetInstance().GetComputers(group.Id, true));
        }

        public void LoadAllUsersNotInGroup(GTSimpleGroupDto group) {
            FillList(GTDataBase.GetInstance().GetUsers(group.Id, true));
        }

        /// <summary>
        /// Adding a computer and adding a user make the same AddMemberToGroup call; neither
        /// refreshes the list.
        /// </summary>
        public static void OnAddComputerToGroup(long id, GTSimpleGroupDto group) {
            GTDataBase.GetInstance().AddMemberToGroup(id, group.Id);
        }

        public static void OnAddUserToGroup(long id, GTSimpleGroupDto group) {
            GTDataBase.GetInstance().AddMemberToGroup(id, group.Id);
        }

        protected void FillList(IEnumerable<GTSimpleGroupEntryDto> entries) {
            Clear();
            foreach (var entry in entries) Add(entry);
        }
    }
}
