/*
 * A WPF user control lists config entries from a GTConfigProViewModel. Users with the open-configs
 * right can double-click to open an entry's file in an editor or open the model's folder. A
 * private config can be uploaded to the main sync server after a yes/no prompt. The constructor
 * wraps the model in GTConfigProUcDataContext, which adds a read-only filter to the model's
 * default collection view and works out the upload button's visibility. A CollectionChanged
 * handler on the model toggles the search-mode list and is removed on Unloaded or Dispose. Wheel
 * events over that list are re-raised on the nearest ancestor ScrollViewer so the outer page keeps
 * scrolling.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MahApps.Metro.Controls.Dialogs;
using CommunityToolkit.Mvvm.Messaging;
using NLog;
using Shared;
using Shared.AppStatus;
using Shared.DB.DTO;
using Shared.Extensions;
using Shared.Messages;
using Shared.Util;
using Shared.ViewModel;

namespace GARDENOR.Shared.DApp.Creo.UI.Starter
{
    /// <summary>
    /// Interaktionslogik für GTConfigProUc.xaml
    /// </summary>
    public partial class GTConfigProUc : IDisposable
    {
        #region Fields

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Binding source for the XAML; its List is the same model instance, so handlers on it see
        /// the model's own changes.
        /// </summary>
        private readonly GTConfigProUcDataContext _context;

        /// <summary>
        /// Kept for the folder path and for the first selectable entry that the upload copies.
        /// </summary>
        private readonly GTConfigProViewModel _model;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// canDisableConfig only shows or collapses the DisableConfig element; isPrivateConfig goes
        /// to the data context, where it decides whether the upload button is visible.
        /// </summary>
        public GTConfigProUc(GTConfigProViewModel model, string title, bool canDisableConfig,
            bool isPrivateConfig = false)
        {
            // Must run first so that named elements such as DisableConfig exist before they are
            // set below.
            InitializeComponent();

            _model = model;
            _context = new GTConfigProUcDataContext(model, title, isPrivateConfig);

            DataContext = _context;

            DisableConfig.Visibility = canDisableConfig ? Visibility.Visible : Visibility.Collapsed;

            // The model's event keeps a reference to this control until RemoveHandler drops it.
            // ChangeVisibility is not called here, so the search-mode list keeps its XAML
            // visibility until the first collection change.
            _context.List.CollectionChanged += ChangeVisibility;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the managed path does work; with disposing false nothing happens.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing) RemoveHandler();
        }

        /// <summary>
        /// For example, removing the last item gives Count 0 and collapses the list, while any
        /// count above zero shows it.
        /// </summary>
        private void ChangeVisibility(object sender, NotifyCollectionChangedEventArgs e)
        {
            SearchModeConfig.Visibility = _context.List.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Copies the first selectable entry's Cpro file to the main sync server. An empty
        /// SelectableList makes First throw here, before the try below is entered.
        /// </summary>
        private void CopyFileBackToServer()
        {
            var p = _model.SelectableList.First();

            // The upload runs only when the user config dir lies under %GARDENOR_ROOT_DIR%,
            // because the part after that prefix is reused as the path on the server.
            if (GTGlobals.AppStatus.Contains(GTAppStates.SyncEnabled) &&
                GTGlobals.SystemEnv.UserConfigDir.StartsWith("%GARDENOR_ROOT_DIR%"))
                try
                {
                    // First with a predicate throws when no server has IsMain set; that exception
                    // lands in the catch below and is only logged.
                    var srv = GTGlobals.GetSyncServer.First(x => x.IsMain);

                    var targetCfgDir = Path.Combine(srv.TxtPath, GTAppUtil.GetAppSystem(),
                        GTGlobals.SystemEnv.UserConfigDir.Replace("%GARDENOR_ROOT_DIR%\\", ""));

                    // Environment variables are expanded only in the target path, after combining,
                    // so %VAR% tokens in TxtPath resolve here; the source path p.Cpro is used as
                    // it is.
                    GTFileUtil.Copy(p.Cpro, Environment.ExpandEnvironmentVariables(Path.Combine(targetCfgDir,
                        GTGlobals.SystemEnv.UserConfigPro)));
                }
                catch (Exception e)
                {
                    // The message goes to the error level and the full exception with its stack to
                    // the debug level.
                    Logger.Error(e.Message);

                    Logger.Debug(e);
                }
        }

        /// <summary>
        /// Walks up the visual tree starting at child's parent, so child itself is never returned.
        /// It returns the nearest ancestor of type T, or null when child is null, no ancestor
        /// matches, or the walk throws.
        /// </summary>
        private static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            try
            {
                if (child == null) return null;

                T parent = null;

                var parentObject = VisualTreeHelper.GetParent(child);

                while (parentObject != null)
                {
                    var frameworkElement = parentObject as FrameworkElement;

                    // Because of the FrameworkElement cast above, an ancestor of type T that is
                    // not a FrameworkElement is passed over.
                    if (frameworkElement is T t)
                    {
                        parent = t;
                        break;
                    }

                    parentObject = VisualTreeHelper.GetParent(parentObject);
                }

                return parent;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A control that is unloaded and later disposed unsubscribes twice; removing a handler
        /// that is not attached has no effect.
        /// </summary>
        private void GTConfigProUc_OnUnloaded(object sender, RoutedEventArgs e)
        {
            RemoveHandler();
        }

        private void OpenFile(object sender, MouseButtonEventArgs e)
        {
            // Rights are read again on each mouse-down, before CanOpenConfigs is checked.
            GTGlobals.UserRights.ReadRights(false);
            
            var userCanOpenConfigs = GTGlobals.UserRights.CanOpenConfigs;

            if (!userCanOpenConfigs) return;

            // Single clicks and the rights check return without marking the event handled.
            if (e.ClickCount != 2) return;

            // Only clicks on a TextBlock with a DataContext go on. That DataContext is cast to
            // GTCproInfo inside the try, so a different type lands in the catch.
            var txt = e.OriginalSource as TextBlock;

            if (txt?.DataContext == null) return;

            try
            {
                // Fallback order: the configured editor, when its file exists and HasAdvExtLic is
                // set. Otherwise the file path goes to Process.Start. If either throws, Notepad is
                // tried, and if that fails too the user is told through a GTAskUserMessage.
                var editor = GTAppUtil.GetConfigEditor();

                if (File.Exists(editor) && GTGlobals.HasAdvExtLic)
                {
                    var startInfo = new ProcessStartInfo(editor);

                    // The path is quoted so that spaces in it keep it a single argument.
                    startInfo.Arguments = $"\"{((GTCproInfo)txt.DataContext).Cpro}\"";

                    Process.Start(startInfo);
                }
                else
                {
                    Process.Start($"\"{((GTCproInfo)txt.DataContext).Cpro}\"");
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(ex);

                try
                {
                    var startInfo = new ProcessStartInfo("notepad.exe");

                    startInfo.Arguments = $"\"{((GTCproInfo)txt.DataContext).Cpro}\"";

                    Process.Start(startInfo);
                }
                catch (Exception innerEx)
                {
                    Logger.Debug(innerEx);

                    WeakReferenceMessenger.Default.Send(new GTAskUserMessage("Can_not_open_configfile",
                        "Maybe_no_standard_editor", MessageDialogStyle.Affirmative, null,
                        GTAskUserMessage.OkCancelDialogSettings));
                }
            }

            // Reached after any open attempt, including the failure message.
            e.Handled = true;
        }

        private void OpenFolder(object sender, MouseButtonEventArgs e)
        {
            // Also called from OpenFolderMd with null arguments, so it must not touch sender or e.
            Process.Start(_model.Folder ?? "");
        }

        private void OpenFolderMd(object sender, MouseButtonEventArgs e)
        {
            // Uses the same rights check and double-click gate as OpenFile.
            GTGlobals.UserRights.ReadRights(false);

            var userCanOpenConfigs = GTGlobals.UserRights.CanOpenConfigs;

            if (!userCanOpenConfigs) return;

            if (e.ClickCount != 2) return;

            OpenFolder(null, null);
        }

        private void RemoveHandler()
        {
            _context.List.CollectionChanged -= ChangeVisibility;
        }

        private void SearchModeConfig_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A new args object is built because the incoming one is marked handled and stays on
            // the inner list's route.
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);

            // The bubbling MouseWheelEvent, not the preview event handled here, is what a
            // ScrollViewer scrolls on.
            eventArg.RoutedEvent = MouseWheelEvent;

            eventArg.Source = e.Source;

            e.Handled = true;

            // The search starts above this control, so the ScrollViewer found lies outside it.
            var parentScrollViewer = FindParent<ScrollViewer>(this);

            parentScrollViewer?.RaiseEvent(eventArg);
        }

        private void SearchModeConfigPros_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selection in the search-mode list clears the cell selection in the Cpros grid.
            Cpros.UnselectAllCells();
        }

        private void UploadPrivateConfig(object sender, RoutedEventArgs e)
        {
            WeakReferenceMessenger.Default.Send(new GTAskUserMessage("Save_Local_Personal_Config",
                "Save_Local_Personal_Config_Detail",
                MessageDialogStyle.AffirmativeAndNegative,
                ret =>
                {
                    // The copy runs only for an Affirmative answer; any other result does nothing.
                    if (ret == MessageDialogResult.Affirmative) CopyFileBackToServer();
                }, GTAskUserMessage.YesNoDialogSettings));
        }

        #endregion
    }

    /// <summary>
    /// Binding source for GTConfigProUc. All settable properties get their values once, in the
    /// constructor.
    /// </summary>
    public class GTConfigProUcDataContext : GTBindableBaseNoValidation
    {
        #region Constructors and Destructors

        public GTConfigProUcDataContext(GTConfigProViewModel model, string title, bool isPrivateConfig)
        {
            // The default view is shared by bindings to this model that don't supply their own
            // view, so the filter added here applies to them as well.
            var cvModel = CollectionViewSource.GetDefaultView(model);

            if (cvModel is CollectionView collectionView)
                collectionView.Filter = collectionView.Filter + FilterModel;

            List = model;

            Folder = model.Folder;

            Title = title;

            GTGlobals.UserRights.ReadRights(false);

            // & binds tighter than &&, so Visible needs sync enabled, a private config and the
            // CanSavePrivateConfig right all at once.
            UploadButtonVisibility =
                GTGlobals.AppStatus.Contains(GTAppStates.SyncEnabled) & isPrivateConfig &&
                GTGlobals.UserRights.CanSavePrivateConfig
                    ? Visibility.Visible
                    : Visibility.Collapsed;
        }

        #endregion

        #region Properties

        private string _folder;

        public string Folder
        {
            get => _folder;

            set => SetProperty(ref _folder, value);
        }

        /// <summary>
        /// Has no backing field; it is recalculated from Folder each time a binding reads it.
        /// </summary>
        public string FolderShort => ShortenFolder();

        private GTConfigProViewModel _list;

        public GTConfigProViewModel List
        {
            get => _list;

            set => SetProperty(ref _list, value);
        }

        private string _title;

        public string Title
        {
            get => _title;

            set => SetProperty(ref _title, value);
        }

        private Visibility _uploadButtonVisibility;

        public Visibility UploadButtonVisibility
        {
            get => _uploadButtonVisibility;

            set => SetProperty(ref _uploadButtonVisibility, value);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes only GTCproInfo entries that are not read-only; items of any other type are
        /// hidden.
        /// </summary>
        private static bool FilterModel(object obj)
        {
            if (!(obj is GTCproInfo model)) return false;

            return !model.IsReadOnly;
        }


        /// <summary>
        /// For example, Folder "C:\apps\cfg" with parent "C:\apps" gives "\cfg" and then "cfg". A
        /// null parent returns Folder unchanged. Replace removes every occurrence of the parent
        /// text, not only the leading one.
        /// </summary>
        private string ShortenFolder()
        {
            var appPath = GTPathUtil.GetParentDirectory(Folder);

            if (appPath == null) return Folder;

            var rel = Folder?.Replace(appPath, "");

            return rel?.StartsWith("\\") == true ? rel.Substring(1) : rel;
        }

        #endregion
    }
}
