/*
 * Displays information about one named stage through its view model and upgrades it to a version
 * chosen in a list. The upgrade runs inside a progress dialog: it empties the stage's software
 * folder, copies the chosen version's software from the installdepot folder in its place, runs the
 * database worker on each .db file, then closes the dialog and reloads the view through the UI
 * dispatcher.
 */
using Shared.Messages.Impl;
using Shared.Threading;
using GARDENOR.Shared.Messages;
using TELLAREX.Worker;
using Shared.Const;
using Shared.Util;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace TELLAREX.UI
{

    public partial class GTStageInfo
    {

        /// <summary>
        /// Stage name, used both to load the view model and to locate the stage folder next to the
        /// application root.
        /// </summary>
        private readonly string _name;

        public GTStageInfo(string name)
        {
            _name = name;
            InitializeComponent();
            FetchData();
        }

        private void FetchData()
        {
            (DataContext as ViewModel.Controls.GTStageInfoViewModel)?.FetchData(_name);
        }

        private void Upgrade(object sender, RoutedEventArgs e)
        {
            // The selection is read on the UI thread and captured by the progress action. If
            // nothing is selected it is null, and no upgrade is started.
            var selectedVersion = (string)InstalledVersionsBox.SelectedItem;
            if (selectedVersion == null) return;
            GTMessenger.Send(new GTOpenProgressDialogMessage(
                GTShowMessageConst.Upgrade, $"Upgrading {_name}", "", () => {

                    var tmp = selectedVersion.Split('/');
                    // Only the text before the first slash of the selection names the version
                    // folder; with a root of D:\stages\A and name X, curStage is D:\stages\X and
                    // the source is D:\installdepot\ followed by that first part.
                    var curStage = Path.Combine(Directory.GetParent(GTAppUtil.GetRootDir()).FullName, _name);
                    var updateStage = Path.Combine(
                        Directory.GetParent(Directory.GetParent(curStage).FullName).FullName, "installdepot", tmp[0]);

                    var softwareDir = Path.Combine(curStage, "software");
                    var di = new DirectoryInfo(softwareDir);

                    GTMessenger.Send(new GTShowProgressDialogMessage(
                        GTShowMessageConst.Upgrade,
                        "Cleanup old software"));
                    // Every file and subfolder of the old software folder is deleted before
                    // copying, so nothing from the previous version remains.
                    foreach (var file in di.EnumerateFiles())
                    {
                        file.Delete();
                    }
                    foreach (var dir in di.EnumerateDirectories())
                    {
                        dir.Delete(true);
                    }

                    var updateDir = Path.Combine(updateStage, "software");

                    GTMessenger.Send(new GTShowProgressDialogMessage(
                        GTShowMessageConst.Upgrade,
                        "Deploy new software"));
                    // Target paths swap the source prefix for softwareDir; the folder tree is
                    // created first so each copy has an existing destination, and existing files
                    // are overwritten.
                    foreach (var dirPath in Directory.GetDirectories(updateDir, "*",
                        SearchOption.AllDirectories))
                        Directory.CreateDirectory(dirPath.Replace(updateDir, softwareDir));


                    foreach (var newPath in Directory.GetFiles(updateDir, "*.*", // Copy all files in directory
                        SearchOption.AllDirectories))
                        File.Copy(newPath, newPath.Replace(updateDir, softwareDir), true);

                    GTMessenger.Send(new GTShowProgressDialogMessage(
                        GTShowMessageConst.Upgrade,
                        "Migrate Database"));
                    var dbDir = Path.Combine(curStage, "configuration", "database");
                    var files = Directory.GetFiles(dbDir, "*.db");
                    foreach (var file in files)
                    {
                        GTDbWorker.DoWork(file, true);
                    }

                    GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade));
                    // FetchData is routed through the UI dispatcher so the refreshed data is
                    // applied on the UI thread.
                    GTDispatcherHelper.CheckBeginInvokeOnUI(FetchData);
                }));
        }
    }
}
