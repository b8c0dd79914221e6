/*
 * Produces a boolean that is true only when the contact item type is Custom, so a bound element is
 * enabled just for custom entries; converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Entities.Misc;

namespace ValueConverters.Entities.Misc
{
    public class ContactInformationItemTypeToNameEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returned as a boxed bool; a null value throws on the cast.
            return ((ContactInformationItemType)value == ContactInformationItemType.Custom);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
