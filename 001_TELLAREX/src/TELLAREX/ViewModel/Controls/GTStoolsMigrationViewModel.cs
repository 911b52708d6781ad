/*
 * Collects the names of the .abs files in the configuration/database folder under the given
 * directory. Each FetchData call appends to the collection without clearing it.
 */
using System.Collections.ObjectModel;
using System.IO;

namespace TELLAREX.ViewModel.Controls
{
    public class GTStoolsMigrationViewModel : ObservableCollection<string>
    {
        public void FetchData(string dir = "")
        {
            foreach (string file in Directory.GetFiles(Path.Combine(dir, "configuration", "database"), "*.abs"))
            {
                Add(Path.GetFileName(file));
            }
        }
    }
}
