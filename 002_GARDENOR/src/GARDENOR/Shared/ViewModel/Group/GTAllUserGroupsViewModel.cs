/*
 * Bindable list of user group names read from the database. The constructor loads it, and
 * FetchData rebuilds it from scratch each time.
 */
using GARDENOR.Shared.DB;
using Shared.ViewModel;
using System.Collections.ObjectModel;
using System.Linq;

namespace GARDENOR.Shared.ViewModel.Group
{
    public class GTAllUserGroupsViewModel : ObservableCollection<string>, IGTHasFetch
    {

        public GTAllUserGroupsViewModel()
        {
            FetchData();
        }

        public void FetchData()
        {
            Clear();
            // Added first, so index 0 always holds the blank entry ahead of every group name.
            Add(string.Empty);
            foreach (var name in GTDataBase.GetInstance().GetAllUserGroup().Select(x => x.TxtUserGroupName))
            {
                Add(name);
            }
        }

    }
}
