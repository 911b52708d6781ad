using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

using Shared.Extensions;
using Shared.Util;

namespace TELLAREX.ViewModel;

/// <summary>
/// Holds the names of folders next to the root directory that contain software\GARDENOR.exe. Stays empty
/// when the root has no parent.
/// </summary>
public class GTConfigAreaViewModel : ObservableCollection<string>
{

    public GTConfigAreaViewModel()
    {
        var parentDirectory = GTPathUtil.GetParentDirectory(GTAppUtil.GetRootDir());
        if (parentDirectory.IsEmpty())
        {
            return;
        }

        foreach (var stage in Directory.GetDirectories(parentDirectory).Where(stage => File.Exists(Path.Combine(stage, "software", "GARDENOR.exe"))))
        {
            Add(Path.GetFileName(stage));
        }
    }
}
