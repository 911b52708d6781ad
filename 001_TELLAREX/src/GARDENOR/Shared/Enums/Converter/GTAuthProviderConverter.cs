/*
 * A WPF value converter that shows the stored auth provider value "Windows User" as the translated
 * text for the Client_Settings_NoAuthProvider key and turns that text back into "Windows User";
 * every other value, including null, passes through unchanged both ways.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Shared.i18n;

namespace GARDENOR.Shared.Enums.Converter
{
    public class GTAuthProviderConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // The null-conditional call makes a null value compare unequal, so null is returned as
            // is.
            if (value?.ToString() == "Windows User")
                return GTLangUtil.GetTranslation("Client_Settings_NoAuthProvider");
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Only an exact match with the current translation converts back.
            if (value?.ToString() == GTLangUtil.GetTranslation("Client_Settings_NoAuthProvider"))
                return "Windows User";
            return value;
        }

        #endregion
    }
}
