/*
 * Picks a header resource by frame type: the systems header for a System frame and the users
 * header for every other frame type; converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Views;

namespace ValueConverters.Entities.Users
{
    public class FrameTypeUserCardToBrush : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws on the unboxing cast.
            if ((FrameType)value == FrameType.System)
            {
                return Application.Current.FindResource("Header_Systems");
            }

            return Application.Current.FindResource("Header_Users");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
