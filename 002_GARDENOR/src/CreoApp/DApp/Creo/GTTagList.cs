using System.Collections.ObjectModel;

namespace CreoApp.DApp.Creo
{
    /// <summary>
    /// The tagged configurations of a project, as its tag grid shows them.
    /// </summary>
    public class GTTagList : ObservableCollection<GTTaggedConfig>
    {
    }
}
