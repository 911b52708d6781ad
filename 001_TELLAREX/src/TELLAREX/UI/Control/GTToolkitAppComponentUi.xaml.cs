/*
 * Lists the application folders under parametric\apps of the selected installation as checkable
 * items and copies the checked ones into the environment. OnLoad and OnDo each fetch the shared
 * GTAddComponentViewModel from Ioc and build paths from it: the target is the environment named
 * before the first '|' of CurrentEnv, and the source is the selected version's folder in the
 * install depot. Until OnLoad fills AllTkFolder, ComponentSelected and ExistsComponent give false
 * and OnDo copies nothing. After copying, OnDo writes an install report.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using TELLAREX.ViewModel.Controls;
using TELLAREX.ViewModel.Controls.Impl;
using TELLAREX.Worker;
using NLog;
using Shared.Extensions;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TELLAREX.UI.Control
{
    /// <summary>
    /// Interaction logic for GTToolkitAppComponentUi.xaml: the toolkit applications under
    /// parametric\apps of the chosen installation; the checked ones are copied into the environment.
    /// </summary>
    public partial class GTToolkitAppComponentUi : System.Windows.Controls.UserControl, IGTAddComponent
    {
        private static readonly Logger Logger = LogManager.GetLogger(typeof(GTToolkitAppComponentUi).ToString());
        private static readonly string AppsPath = Path.Combine("parametric", "apps");
        /// <summary>
        /// Each OnLoad replaces this list with a new one instead of refilling it.
        /// </summary>
        public GTValidationList<GTSelectedTkItem> AllTkFolder { get; set; }

        public GTToolkitAppComponentUi()
        {
            InitializeComponent();
            AllTkFolder = new GTValidationList<GTSelectedTkItem>();
        }

        public bool ComponentSelected()
        {
            // True when at least one item is checked.
            return AllTkFolder.Exists(x => x.IsChecked);
        }

        public bool ExistsComponent()
        {
            return AllTkFolder.Any();
        }

        public void OnDo()
        {
            var context = Ioc.Default.GetService<GTAddComponentViewModel>();
            if (context == null) return;

            // Example: CurrentEnv "dev | Development" gives the target CadPoolPath\dev.
            var targetDir = Path.Combine(context.CadPoolPath, context.CurrentEnv.Split('|')[0].Trim());
            var avDir = Path.Combine(context.InstallDepot, context.AviInstallationsDict[context.SelectedVersion]);
            var selectedItems = AllTkFolder.Where(x => x.IsChecked).ToList();

            Logger.Info("Add following toolkit applications to {0}: {1}", targetDir, string.Join(',', selectedItems.Select(x => x.DisplayName)));

            // Each application folder goes over with all its subfolders, at the same place under
            // parametric\apps.
            var folders = new List<string>();
            foreach (var item in selectedItems)
            {
                folders.Add(item.FullPath);
                // Example: apps\foo with lib\x below it adds foo, then foo\lib and foo\lib\x, all
                // as full paths.
                folders.AddRange(Directory.GetDirectories(item.FullPath, "*", SearchOption.AllDirectories));
            }

            GTFileWorker.CreateNewStage(targetDir, avDir, folders, new List<string>());

            // One report entry per application: its name and an empty second value.
            GTInstallReportWriter.WriteInstallReport(targetDir, "Creo Parametric", "toolkit application",
                selectedItems.Select(x => (x.DisplayName, string.Empty)).ToList());
        }

        public void OnLoad()
        {
            var context = Ioc.Default.GetService<GTAddComponentViewModel>();
            if (context == null) return;
            // Without an environment or a version, the list and the bound ItemsSource keep their
            // previous contents.
            if (context.CurrentEnv.IsEmpty() || context.SelectedVersion.IsEmpty()) return;

            var appsDir = Path.Combine(context.InstallDepot, context.AviInstallationsDict[context.SelectedVersion], AppsPath);
            var targetAppsDir = Path.Combine(context.CadPoolPath, context.CurrentEnv.Split('|')[0].Trim(), AppsPath);
            // An application already in the environment is listed but locked (GTSelectedTkItem).
            var existingApps = Directory.Exists(targetAppsDir)
                ? Directory.GetDirectories(targetAppsDir, "*", SearchOption.TopDirectoryOnly).Select(Path.GetFileName).ToList()
                : [];

            // A missing source folder gives an empty list.
            AllTkFolder = Directory.Exists(appsDir)
                ? new GTValidationList<GTSelectedTkItem>(Directory.GetDirectories(appsDir, "*", SearchOption.TopDirectoryOnly)
                    .Select(x => new GTSelectedTkItem(Path.GetFileName(x), x, existingApps)))
                : new GTValidationList<GTSelectedTkItem>(0);

            // The list is a new object and this property raises no change notification, so the
            // binding is set again.
            ToolkitAppList.ItemsSource = AllTkFolder;
        }

        public bool Validate()
        {
            return !AllTkFolder.HasErrors();
        }
    }
}
