/*
 * Gives the expander icon for a list node: a closed node shows the plus image and an opened node
 * shows the minus image. Both images are loaded from the application resources in the constructor.
 * Any other ListNodeState value returns null, so no image is shown.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.UI;

namespace ValueConverters.SystemKeyList
{
    public class SystemNodeToImageSourceConverter : IValueConverter
    {
        private object _Minus;
        private object _Plus;

        public SystemNodeToImageSourceConverter()
        {
            _Minus = Application.Current.FindResource("General_NodeMinus");
            _Plus = Application.Current.FindResource("General_NodePlus");
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is unboxed directly to ListNodeState, so the binding must supply that
            // enum.
            switch ((ListNodeState)value)
            {
                case ListNodeState.Closed: return _Plus;
                case ListNodeState.Opened: return _Minus;
                default: return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        #endregion
    }
}
