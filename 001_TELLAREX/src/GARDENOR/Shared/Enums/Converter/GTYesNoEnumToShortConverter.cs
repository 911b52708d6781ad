/*
 * A WPF converter between a nullable short column value and GTYesNo: null shows as Inherit, and a
 * GTYesNo goes back as its short value.
 */
using System;
using System.Windows.Data;
using GARDENOR.Shared;
using Shared.Enums;
using Shared.Enums.SUT;

namespace GARDENOR.Shared.Enums.Converter
{
    [ValueConversion(typeof(short?), typeof(GTYesNo))]
    class GTYesNoEnumToShortConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed short or null: null becomes Inherit's short value, and any
            // other boxed type makes the unboxing cast throw InvalidCastException.
            var val = (short?) value ?? (short) GTYesNo.Inherit;
            return (GTYesNo) val;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Returns null for anything that is not a GTYesNo, which stores an empty value.
            if (!(value is GTYesNo yn)) return null;
            return (short) yn;
        }

        #endregion
    }
}
