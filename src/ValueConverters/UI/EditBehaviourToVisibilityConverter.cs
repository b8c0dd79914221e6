/*
 * Shows an element only while editing: Edit gives Visible and every other behaviour gives
 * Collapsed. With a true parameter the mapping is not a mirror image. Only New gives Visible,
 * while View, Edit and all other values give Collapsed. Converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using CustomExceptions.ValueConverters;
using Types.General;

namespace ValueConverters.UI
{
    public class EditBehaviourToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null parameter reads as false. A non-boolean string such as "x" throws
            // FormatException.
            var invert = System.Convert.ToBoolean(parameter);
            var uiBehaviour = (UIBehaviour)value;

            if (!invert)
            {
                switch (uiBehaviour)
                {
                    case UIBehaviour.New:
                        return Visibility.Collapsed;
                    case UIBehaviour.View:
                        return Visibility.Collapsed;
                    case UIBehaviour.Edit:
                        return Visibility.Visible;
                    // ViewWithoutButtons and None fall here and stay hidden.
                    default:
                        return Visibility.Collapsed;
                }
            }
            else
            {
                switch (uiBehaviour)
                {
                    case UIBehaviour.New:
                        return Visibility.Visible;
                    case UIBehaviour.View:
                        return Visibility.Collapsed;
                    case UIBehaviour.Edit:
                        return Visibility.Collapsed;
                    // Unlike BehaviourToVisibilityConverter, the inverted default is Collapsed, so
                    // ViewWithoutButtons stays hidden in both directions.
                    default:
                        return Visibility.Collapsed;
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
