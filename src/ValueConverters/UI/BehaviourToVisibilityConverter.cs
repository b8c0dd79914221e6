/*
 * Shows an element only in viewing modes. View and ViewWithoutButtons give Visible, while New,
 * Edit and anything else give Collapsed. A true parameter inverts this, except that None stays
 * Collapsed in both directions.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using CustomExceptions.ValueConverters;
using Types.General;

namespace ValueConverters.UI
{
    public class BehaviourToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToBoolean accepts a bool or a string such as "True", and a null parameter
            // gives false, so the plain mapping applies. A string such as "yes" throws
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
                    case UIBehaviour.ViewWithoutButtons:
                        return Visibility.Visible;
                    case UIBehaviour.Edit:
                        return Visibility.Collapsed;
                    default:
                        return Visibility.Collapsed;
                }
            }
            else
            {
                // In the inverted mapping, the editing modes become Visible.
                switch (uiBehaviour)
                {
                    case UIBehaviour.New:
                        return Visibility.Visible;
                    case UIBehaviour.View:
                    case UIBehaviour.ViewWithoutButtons:
                        return Visibility.Collapsed;
                    case UIBehaviour.Edit:
                        return Visibility.Visible;
                    // None is listed explicitly so that it stays Collapsed when inverted, while
                    // values outside the enum fall to the default and become Visible.
                    case UIBehaviour.None:
                        return Visibility.Collapsed;
                    default:
                        return Visibility.Visible;
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
