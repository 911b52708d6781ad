/*
 * Translates a bound language key to its display text through GTLangUtil. Null or non-string input
 * is looked up as an empty key, and converting back returns the text unchanged rather than a key.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Shared.i18n;
using Shared.Util;

namespace TELLAREX.UI.Wizard {
    /// <inheritdoc />
    public class GTLangKeyToValueConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            return GTLangUtil.GetTranslation(value as string ?? string.Empty);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return value as string ?? string.Empty;
        }
    }
}
