/*
 * Two bindable collections of configuration groups from the database: one holds only User-type
 * groups, the other only Computer-type groups. Each fills itself on construction, and Fetch clears
 * it and reloads it, raising one Reset and then one Add notification per group.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GARDENOR.Shared.DB;
using Shared.DB.Enums;
using Shared.ViewModel;

namespace GARDENOR.Shared.ViewModel.Group
{
    public class GTConfigUserGroupViewModel : ObservableCollection<GTConfigGroup>
    {

        public GTConfigUserGroupViewModel()
        {
            Fetch();
        }

        public void Fetch()
        {
            Clear();
            foreach (var item in GTDataBase.GetInstance().GetConfigGroups().Where(x => x.ConfigType == GTConfigType.User).ToList())
            {
                Add(item);
            }
        }

    }

    public class GTConfigComputerGroupViewModel : ObservableCollection<GTConfigGroup>
    {

        public GTConfigComputerGroupViewModel()
        {
            Fetch();
        }

        public void Fetch()
        {
            Clear();
            // Same filter as the user collection but on Computer, so groups of any other type
            // appear in neither collection.
            foreach (var item in GTDataBase.GetInstance().GetConfigGroups().Where(x => x.ConfigType == GTConfigType.Computer))
            {
                Add(item);
            }
        }

    }


}
