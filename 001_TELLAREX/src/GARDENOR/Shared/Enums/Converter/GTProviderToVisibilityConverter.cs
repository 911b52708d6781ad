/*
 * A one-way WPF converter that hides an element when the provider value is the string "Windows
 * User" and shows it for anything else.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GARDENOR.Shared.Enums.Converter
{
    public class GTProviderToVisibilityConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // The "as string" cast turns non-string values and null into null, so those are always
            // shown.
            return value as string == "Windows User" ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Always returns an empty string, whatever the view sends back.
            return string.Empty;
        }

        #endregion
    }
}
