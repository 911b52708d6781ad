// Stand-in for MahApps.Metro.Controls.ToggleSwitch: a check box whose Header is its text and whose
// IsOn follows its check mark (two-way bound by default); Toggled is raised on every change of IsOn.
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls
{
    public class ToggleSwitch : CheckBox
    {
        /// <summary>
        /// Unlike MahApps' ToggleSwitch, which shows its header apart from its on and off content,
        /// this stub draws the Header where a check box's text goes.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(ToggleSwitch),
                new PropertyMetadata(null, (d, e) => ((ToggleSwitch)d).Content = e.NewValue));

        public static readonly DependencyProperty IsOnProperty =
            DependencyProperty.Register(nameof(IsOn), typeof(bool), typeof(ToggleSwitch),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsOnChanged));

        public static readonly RoutedEvent ToggledEvent =
            EventManager.RegisterRoutedEvent(nameof(Toggled), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ToggleSwitch));

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public bool IsOn
        {
            get => (bool)GetValue(IsOnProperty);
            set => SetValue(IsOnProperty, value);
        }

        public event RoutedEventHandler Toggled
        {
            add => AddHandler(ToggledEvent, value);
            remove => RemoveHandler(ToggledEvent, value);
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            SetCurrentValue(IsOnProperty, true);
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            SetCurrentValue(IsOnProperty, false);
        }

        private static void OnIsOnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var toggleSwitch = (ToggleSwitch)d;
            toggleSwitch.SetCurrentValue(IsCheckedProperty, e.NewValue);
            toggleSwitch.RaiseEvent(new RoutedEventArgs(ToggledEvent, toggleSwitch));
        }
    }
}
