/*
 * A WPF list of projects that shows only those assigned to the current group and matching a search
 * box, sorted by PrjName and then DisplayName. The constructor takes GTRoleProjectViewModel from
 * the Ioc container and builds the default collection view over the list. It then hooks the
 * database-loaded and reload messages and the view model's GroupId changes to one refresh path.
 * That path reloads the view model and re-runs the filter. Add and remove go through a flyout
 * message or the view model, and wheel events are passed on to the enclosing ScrollViewer.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using GARDENOR.Configurator.UI.Controls.Dialogs;
using GARDENOR.Messages;
using Shared.Threading;
using GARDENOR.Shared.UI.Generics;
using GARDENOR.ViewModel;
using Shared.DB.Enums;
using Shared.DApp.Generic;
using Shared.Messages;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;

namespace GARDENOR.Configurator.UI.Controls {
    /// <summary>
    ///     Interaction logic for GTProjectGrid.xaml
    /// </summary>
    public partial class GTProjectGrid {
        private readonly GTRoleProjectViewModel _context;
        private readonly ICollectionView _cv;

        public GTProjectGrid() : base(0, GTAccessGroupType.Standard) {
            // The container's view model, the one the add dialog refreshes.
            DataContext = Ioc.Default.GetService<GTRoleProjectViewModel>();
            InitializeComponent();
            _context = DataContext as GTRoleProjectViewModel;
            // This needs InitializeComponent to have run first, because GtProjectList exists only
            // after the XAML is loaded; the filter and sorts are set on this shared default view.
            _cv = CollectionViewSource.GetDefaultView(GtProjectList.ItemsSource);
            _cv.Filter = GroupFilterFunc;
            _cv.SortDescriptions.Add(new SortDescription("PrjName", ListSortDirection.Ascending));
            _cv.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));

            // WeakReferenceMessenger throws if the same recipient registers twice for one message
            // type, so each registration is guarded.
            if (!WeakReferenceMessenger.Default.IsRegistered<GTDatabaseLoaded>(this))
                WeakReferenceMessenger.Default.Register<GTDatabaseLoaded>(this, LoadProjectGroup);
            if (!WeakReferenceMessenger.Default.IsRegistered<GTReloadProjectGridMessage>(this))
                WeakReferenceMessenger.Default.Register<GTReloadProjectGridMessage>(this, LoadProjectGroup);

            _context.PropertyChanged += CheckGroupIdChanged;
            LoadProjectGroup();
        }

        /// <summary>
        /// Assigning GroupId makes the view model reload from the database, even when the id is
        /// unchanged; Refresh then re-applies GroupFilterFunc to the new data.
        /// </summary>
        public void FetchData(long groupId) {
            _context.GroupId = groupId;
            _cv.Refresh();
        }


        private void AddProject(object sender, RoutedEventArgs e) {
            // Falls back to group 0 when DataContext is not the view model.
            var grpId = (DataContext as GTRoleProjectViewModel)?.GroupId ?? 0;

            WeakReferenceMessenger.Default.Send(new GTShowFlyout(GTShowFlyout.GTFlyoutPosition.Top, true,
                new GTAddProjectToProjectGroup(grpId)));
        }

        private void CheckGroupIdChanged(object sender, PropertyChangedEventArgs e) {
            if ("GroupId".Equals(e.PropertyName)) _cv.Refresh();
        }

        /// <summary>
        /// The match ignores case by upper-casing both sides; a null field text counts as no match,
        /// while filter must not be null.
        /// </summary>
        private static bool FieldContains(string fieldText, string filter) {
            return fieldText?.ToUpper().Contains(filter.ToUpper()) ?? false;
        }

        private void FilterProject(object sender, TextChangedEventArgs e) {
            _cv.Refresh();
        }

        /// <summary>
        /// Walks up the visual tree, starting from child's parent rather than child itself, and
        /// returns the first ancestor that is a FrameworkElement of type T. It returns null when
        /// there is none or when any exception occurs.
        /// </summary>
        private static T FindParent<T>(DependencyObject child) where T : DependencyObject {
            try {
                if (child == null) return null;

                var parent = default(T);

				var parentObject = VisualTreeHelper.GetParent(child);
                do {
                    if (parentObject is FrameworkElement && parentObject is T) {
                        parent = (T) parentObject;
                        break;
                    }

	            if (parentObject == null) continue;

	            parentObject = VisualTreeHelper.GetParent(parentObject);
                } while (parentObject != null);

                return parent;
            }
            catch {
                return null;
            }
        }

        private bool GroupFilterFunc(object o) {
            if (!(o is IGTGenericProject prj)) return false;

            // A null _context makes the comparison null == false, which is false, so group
            // filtering is skipped rather than rejecting everything.
            if (_context?.FilterFunc(prj) == false) return false;

            // Search texts shorter than three characters do not filter: "ab" shows every project
            // in the group, while "abc" keeps a project whose Name or Description contains "ABC"
            // in any case.
            if (FilterBox.Text.Length < 3) return true;

            var filter = FilterBox.Text;
            if (filter == "") return true;
            return FieldContains(prj.Name, filter) || FieldContains(prj.Description, filter);
        }

        private void LoadProjectGroup(object recipient, GTReloadProjectGridMessage obj) {
            LoadProjectGroup();
        }

        private void LoadProjectGroup(object recipient = null, object obj = null) {
            // A collection view must be refreshed on its dispatcher thread, so the fetch is routed
            // through GTDispatcherHelper.CheckBeginInvokeOnUI.
            GTDispatcherHelper.CheckBeginInvokeOnUI(() => FetchData(_context.GroupId));
        }

        private void RemoveProject(object sender, RoutedEventArgs e) {
            // Acts on the view model's SelectedPrj, so a project must be selected; the view model
            // reloads, and Refresh re-filters the list.
            _context.RemoveProjectFromGroup();
            _cv.Refresh();
        }

        private void UIElement_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e) {
	        // Copies the wheel event and marks the original handled, so the inner list does not
	        // scroll; the copy is raised on the nearest outer ScrollViewer.
	        var ev = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta) {
		        RoutedEvent = MouseWheelEvent, Source = e.Source
	        };
	        e.Handled = true;

            if (!(FindParent<ScrollViewer>(this) is ScrollViewer sv)) return;
			sv.RaiseEvent(ev);
		}

		~GTProjectGrid() {
            _context.PropertyChanged -= CheckGroupIdChanged;
        }
    }
}
