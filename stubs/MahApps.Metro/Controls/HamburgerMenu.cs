// Stand-in for MahApps.Metro.Controls.HamburgerMenu and its item types: a pane with the items and
// the option items as two lists beside the content (template in Themes/Generic.xaml). Selecting an
// entry of either list raises ItemInvoked.
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls
{
    /// <summary>
    /// MahApps.Metro's menu item also carries properties such as a command; this stub keeps only
    /// label, tooltip and tag.
    /// </summary>
    public class HamburgerMenuItem : DependencyObject
    {
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register(nameof(Label), typeof(string), typeof(HamburgerMenuItem));

        public static readonly DependencyProperty ToolTipProperty =
            DependencyProperty.Register(nameof(ToolTip), typeof(object), typeof(HamburgerMenuItem));

        public static readonly DependencyProperty TagProperty =
            DependencyProperty.Register(nameof(Tag), typeof(object), typeof(HamburgerMenuItem));

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public object ToolTip
        {
            get => GetValue(ToolTipProperty);
            set => SetValue(ToolTipProperty, value);
        }

        public object Tag
        {
            get => GetValue(TagProperty);
            set => SetValue(TagProperty, value);
        }
    }

    public class HamburgerMenuIconItem : HamburgerMenuItem
    {
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register(nameof(Icon), typeof(object), typeof(HamburgerMenuIconItem));

        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }

    public class HamburgerMenuItemInvokedEventArgs : RoutedEventArgs
    {
        public HamburgerMenuItemInvokedEventArgs(RoutedEvent routedEvent, object source, object invokedItem, bool isItemOptions)
            : base(routedEvent, source)
        {
            InvokedItem = invokedItem;
            IsItemOptions = isItemOptions;
        }

        public object InvokedItem { get; }

        public bool IsItemOptions { get; }
    }

    public delegate void HamburgerMenuItemInvokedRoutedEventHandler(object sender, HamburgerMenuItemInvokedEventArgs args);

    public class HamburgerMenu : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(HamburgerMenu));

        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register(nameof(ItemTemplate), typeof(DataTemplate), typeof(HamburgerMenu));

        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register(nameof(SelectedIndex), typeof(int), typeof(HamburgerMenu),
                new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty OptionsItemsSourceProperty =
            DependencyProperty.Register(nameof(OptionsItemsSource), typeof(IEnumerable), typeof(HamburgerMenu));

        public static readonly DependencyProperty OptionsItemTemplateProperty =
            DependencyProperty.Register(nameof(OptionsItemTemplate), typeof(DataTemplate), typeof(HamburgerMenu));

        public static readonly DependencyProperty SelectedOptionsIndexProperty =
            DependencyProperty.Register(nameof(SelectedOptionsIndex), typeof(int), typeof(HamburgerMenu),
                new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty IsPaneOpenProperty =
            DependencyProperty.Register(nameof(IsPaneOpen), typeof(bool), typeof(HamburgerMenu),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly RoutedEvent ItemInvokedEvent =
            EventManager.RegisterRoutedEvent(nameof(ItemInvoked), RoutingStrategy.Direct,
                typeof(HamburgerMenuItemInvokedRoutedEventHandler), typeof(HamburgerMenu));

        static HamburgerMenu()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HamburgerMenu), new FrameworkPropertyMetadata(typeof(HamburgerMenu)));
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public IEnumerable OptionsItemsSource
        {
            get => (IEnumerable)GetValue(OptionsItemsSourceProperty);
            set => SetValue(OptionsItemsSourceProperty, value);
        }

        public DataTemplate OptionsItemTemplate
        {
            get => (DataTemplate)GetValue(OptionsItemTemplateProperty);
            set => SetValue(OptionsItemTemplateProperty, value);
        }

        public int SelectedOptionsIndex
        {
            get => (int)GetValue(SelectedOptionsIndexProperty);
            set => SetValue(SelectedOptionsIndexProperty, value);
        }

        /// <summary>
        /// The pane of this stand-in is always shown; the value is kept.
        /// </summary>
        public bool IsPaneOpen
        {
            get => (bool)GetValue(IsPaneOpenProperty);
            set => SetValue(IsPaneOpenProperty, value);
        }

        public event HamburgerMenuItemInvokedRoutedEventHandler ItemInvoked
        {
            add => AddHandler(ItemInvokedEvent, value);
            remove => RemoveHandler(ItemInvokedEvent, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Hook(GetTemplateChild("PART_ButtonsListView") as ListBox, false);
            Hook(GetTemplateChild("PART_OptionsListView") as ListBox, true);
        }

        private void Hook(ListBox list, bool isOptions)
        {
            if (list == null)
            {
                return;
            }

            // Selecting an entry invokes it. A button inside an entry's template takes the click
            // itself and selects nothing.
            list.SelectionChanged += (_, e) =>
            {
                if (e.AddedItems.Count > 0)
                {
                    RaiseEvent(new HamburgerMenuItemInvokedEventArgs(ItemInvokedEvent, this, e.AddedItems[0], isOptions));
                }
            };
        }
    }
}
