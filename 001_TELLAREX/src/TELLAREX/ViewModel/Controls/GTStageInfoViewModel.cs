/*
 * Fills the stage view. FetchData reads the product version of the named stage's executable. It
 * also lists every folder under the installdepot two levels above the root directory that contains
 * that executable, each shown as folder name and version joined by a slash.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Shared.Extensions;
using Shared.Util;
using Shared.ViewModel;

namespace TELLAREX.ViewModel.Controls
{
    public class GTStageInfoViewModel : GTBindableBaseNoValidation
    {
        private List<string> _aviVersions;

        private string _version;

        public List<string> AviVersions
        {
            get { return _aviVersions; }
            set { SetProperty(ref _aviVersions, value); }
        }

        /// <summary>
        /// An empty string reports no validation error for any column.
        /// </summary>
        public override string this[string columnName] => string.Empty;

        public string Version
        {
            get { return _version; }
            set { SetProperty(ref _version, value); }
        }

        public void FetchData(string name)
        {
            if (!name.IsEmpty())
            {
                // The version is read from software/GARDENOR.exe in the stage folder next to the root
                // directory.
                var versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(
                    Path.Combine(Path.Combine(GTPathUtil.GetParentDirectory(GTAppUtil.GetRootDir()),
                        name), "software", "GARDENOR.exe"));
                Version = versionInfo.ProductVersion;
            }

            var installDepot = Path.Combine(GTPathUtil.GetParentDirectory(GTPathUtil.GetParentDirectory(GTAppUtil.GetRootDir())),
                "installdepot");

            // Folders without the executable are skipped. For example, a folder "stage2" whose
            // executable has product version "3.1" is listed as "stage2/3.1". A missing
            // installdepot folder makes Directory.GetDirectories throw.
            List<string> fetchAvailableStages = Directory.GetDirectories(installDepot)
                .Where(stage => File.Exists(Path.Combine(stage, "software", "GARDENOR.exe")))
                .Select(stage => new
                {
                    stage,
                    vInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(Path.Combine(stage, "software", "GARDENOR.exe"))
                }).Select(a => Path.GetFileName(a.stage) + "/" + a.vInfo.ProductVersion)
                .ToList();
            AviVersions = fetchAvailableStages;
        }
    }
}
