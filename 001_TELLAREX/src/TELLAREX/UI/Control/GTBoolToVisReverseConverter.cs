/*
 * Inverts a boolean for WPF visibility bindings: true collapses the element, while false, null or
 * any non-boolean value shows it. Converting back returns false whatever the input.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TELLAREX.UI.Control {
    /// <inheritdoc />
    public class GTBoolToVisReverseConverter : IValueConverter {
        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture) {
            return value is bool && (bool)value
                ? Visibility.Collapsed 
                : Visibility.Visible;
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return false;
        }
    }
}
