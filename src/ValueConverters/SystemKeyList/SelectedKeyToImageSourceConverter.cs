/*
 * Picks one of two list images from a boolean: true gives the unpick-key image and false gives the
 * pick-key image. Both images are read from the application resources when the converter is
 * created, so Application.Current must be available then.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ValueConverters.SystemKeyList
{
    public class SelectedKeyToImageSourceConverter : IValueConverter
    {
        private object _SelectKey;
        private object _UnselecKey;

        public SelectedKeyToImageSourceConverter()
        {
            _SelectKey = Application.Current.FindResource("List_PickKey");
            _UnselecKey = Application.Current.FindResource("List_UnpickKey");
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is unboxed to bool, so the binding must supply a bool.
            if ((bool)value)
                return _UnselecKey;
            else
                return _SelectKey;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
