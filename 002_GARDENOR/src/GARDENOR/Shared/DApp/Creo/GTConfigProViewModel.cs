using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GARDENOR.Shared.DApp.Creo
{
    /// <summary>
    /// The config.pro files of one folder. SelectableList holds the ones the user may change.
    /// </summary>
    public class GTConfigProViewModel : ObservableCollection<GTCproInfo>
    {
        public string Folder { get; set; }

        public IEnumerable<GTCproInfo> SelectableList => this.Where(x => !x.IsReadOnly);
    }
}
