/*
 * Supplies the reverse direction of this partial value converter, which always refuses: pushing a
 * displayed value back to the source throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace ValueConverters.Entities.Users
{
    public partial class CompletePersonNameToStringConverter : IValueConverter
    {
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The exception carries the converter type and every call argument.
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
