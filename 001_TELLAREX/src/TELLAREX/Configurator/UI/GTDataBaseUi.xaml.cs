/*
 * Shows a database property page whose side area displays stage details for a clicked item, and
 * which migrates each .abs database under the application's configuration folder inside a progress
 * dialog.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Shared.Messages.Impl;
using GARDENOR.Shared.Messages;
using TELLAREX.UI;
using TELLAREX.Worker;
using Shared.Const;
using Shared.Util;

namespace TELLAREX.Configurator.UI
{
    /// <summary>
    /// Interaktionslogik für GTDataBaseUi.xaml
    /// </summary>
    public partial class GTDataBaseUi : Page
    {
        public GTDataBaseUi()
        {
            InitializeComponent();
            GtPropertyGroup.SelectedItem = 0;
        }

        private void OnProjectFocused(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is ContentControl item)) return;
            // The clicked item's DataContext is taken as the stage name; the property area holds
            // one GTStageInfo at a time.
            var name = (string)item.DataContext;
            GtPropArea.Children.Clear();
            GtPropArea.Children.Add(new GTStageInfo(name));
        }

        private void Upgrade(object sender, RoutedEventArgs e)
        {
            GTMessenger.Send(new GTOpenProgressDialogMessage(
                GTShowMessageConst.Upgrade, $"Migrate Databases", "", () =>
                    {

                        var files = Directory.GetFiles(Path.Combine(GTAppUtil.GetRootDir(), "configuration", "database"), "*.abs");
                        foreach (var f in files)
                        {
                            GTMessenger.Send(new GTShowProgressDialogMessage(
                                GTShowMessageConst.Upgrade,
                                "Migrate Databases " + Path.GetFileName(f)));

                            GTDbWorker.DoMigration(f);
                            // Each file is migrated, then worked on at the path with every
                            // occurrence of abs, in any case, replaced by sqlite, so main.abs
                            // becomes main.sqlite.
                            GTDbWorker.DoWork(Regex.Replace(f, "abs", "sqlite",
                                RegexOptions.IgnoreCase), true);
                        }
                        GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade));
                    })); 
        }
    }
}
