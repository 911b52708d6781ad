/*
 * A WPF converter that turns a GTYesNo value into its display name from GTEnumHelperUtil and,
 * going back, maps a GTYesNo to the stored text "0", "1" or an empty string.
 */
using System;
using System.Windows.Data;
using GARDENOR.Shared;
using Shared.Enums;
using Shared.Enums.SUT;

namespace GARDENOR.Shared.Enums.Converter
{
    [ValueConversion(typeof(GTYesNo), typeof(string))]
    class GTYesNoEnumConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // A null or non-GTYesNo value is treated as GTYesNo.Inherit, so Convert always yields
            // a display name; the cast to Enum boxes the value for the helper.
            return GTEnumHelperUtil.GetDisplayNameAttribute((Enum)(value as GTYesNo? ?? GTYesNo.Inherit));
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Anything that is not a GTYesNo gives an empty string.
            if (!(value is GTYesNo)) return string.Empty;
            var yn = (GTYesNo) value;
            // No gives "0" and Yes gives "1"; Inherit and any other member give an empty string.
            switch (yn)
            {
                case GTYesNo.No:
                    return "0";
                case GTYesNo.Yes:
                    return "1";
                default:
                    return string.Empty;
            }
        }

        #endregion
    }
}
