/*
 * Decides whether a dialog button is visible from the current UIBehaviour and a button name passed
 * as the converter parameter. New shows OK and Cancel. Edit and View both show OK, Cancel and
 * Edit. ViewWithoutButtons shows only Close. Every other combination, including unknown names and
 * other behaviours, stays Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using CustomExceptions.ValueConverters;
using Types.General;

namespace ValueConverters.UI
{
    public class BehaviourToButtonVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Names are compared case-sensitively, so "cancel" stays hidden. A non-string
            // parameter throws on this cast.
            var buttonType = (string)parameter;
            // A null value throws here, because null cannot be unboxed to an enum.
            var buttonBehaviour = (UIBehaviour)value;

            // Collapsed is the starting answer, so each branch only needs to switch buttons on.
            var visibility = Visibility.Collapsed;

            switch (buttonBehaviour)
            {
                case UIBehaviour.New:
                    {
                        if (buttonType == "Cancel")
                            visibility = Visibility.Visible;

                        if (buttonType == "OK")
                            visibility = Visibility.Visible;
                    }
                    break;
                // The Edit and View branches give identical results for every button name.
                case UIBehaviour.Edit:
                    {
                        if (buttonType == "Cancel")
                            visibility = Visibility.Visible;

                        if (buttonType == "OK")
                            visibility = Visibility.Visible;

                        if (buttonType == "Edit" )
                            visibility = Visibility.Visible;
                    }
                    break;
                case UIBehaviour.View:
                    {
                        if (buttonType == "Cancel")
                            visibility = Visibility.Visible;

                        if (buttonType == "OK")
                            visibility = Visibility.Visible;

                      if (buttonType == "Edit")
                            visibility = Visibility.Visible;
                    }
                    break;
                // Close appears only in this mode, and OK, Cancel and Edit stay collapsed here.
                case UIBehaviour.ViewWithoutButtons:
                    {
                        if (buttonType == "Close")
                            visibility = Visibility.Visible;
                    }
                    break;
                // None, and any value outside the listed members, leaves every button collapsed.
                default:
                    break;
            }

            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
