using GARDENOR.Shared.DB;

namespace GARDENOR.ViewModel {
    /// <summary>
    /// Member rows of a computer group.
    /// </summary>
    public class GTComputerGroupEntryViewModel : GTUserGroupEntryViewModel {
        public void FetchComputerGroupsEntries(long groupId) {
            FillList(GTDataBase.GetInstance().GetComputers(groupId, false));
        }
    }
}
