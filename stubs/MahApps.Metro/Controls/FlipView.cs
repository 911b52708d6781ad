// Stand-in for MahApps.Metro.Controls.FlipView and FlipViewItem: a selector that shows only its
// selected item (the first one once items exist); GoBack and GoForward step the selection.
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MahApps.Metro.Controls
{
    public class FlipViewItem : ContentControl
    {
    }

    public class FlipView : Selector
    {
        public static readonly DependencyProperty IsBannerEnabledProperty =
            DependencyProperty.Register(nameof(IsBannerEnabled), typeof(bool), typeof(FlipView), new PropertyMetadata(true));

        static FlipView()
        {
            // All items share one cell; only the selected one is visible.
            ItemsPanelProperty.OverrideMetadata(typeof(FlipView),
                new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(Grid)))));
        }

        /// <summary>
        /// The banner is not drawn by this stand-in; the value is kept.
        /// </summary>
        public bool IsBannerEnabled
        {
            get => (bool)GetValue(IsBannerEnabledProperty);
            set => SetValue(IsBannerEnabledProperty, value);
        }

        public void GoBack()
        {
            if (SelectedIndex > 0)
            {
                SelectedIndex--;
            }
        }

        public void GoForward()
        {
            if (SelectedIndex < Items.Count - 1)
            {
                SelectedIndex++;
            }
        }

        /// <summary>
        /// This stand-in draws no back and forward arrows, so there is nothing to hide.
        /// </summary>
        public void HideControlButtons()
        {
        }

        protected override bool IsItemItsOwnContainerOverride(object item) => item is FlipViewItem;

        protected override DependencyObject GetContainerForItemOverride() => new FlipViewItem();

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((UIElement)element).Visibility = Equals(item, SelectedItem) ? Visibility.Visible : Visibility.Collapsed;
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (SelectedIndex < 0 && Items.Count > 0)
            {
                SelectedIndex = 0;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            for (var i = 0; i < Items.Count; i++)
            {
                if (ItemContainerGenerator.ContainerFromIndex(i) is UIElement container)
                {
                    container.Visibility = i == SelectedIndex ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }
    }
}
