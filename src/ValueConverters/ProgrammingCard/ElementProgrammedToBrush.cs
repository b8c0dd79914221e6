/*
 * Picks the programmed or not-programmed brush for an element. It accepts either an
 * ICLIQProgrammingInformation, reading its Programmed flag, or a plain bool. Brushes are looked up
 * on each call. ConvertBack always throws.
 */
using System;
using System.Windows;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Interfaces.Entities.CLIQ;

namespace ValueConverters.ProgrammingCard {
    public class ElementProgrammedToBrush : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value == null)
                return Application.Current.FindResource("Brush_ElementNotProgrammed");

            // Starts false, so a value of any other type shows the not-programmed brush.
            bool programmed = false;

            if (value is ICLIQProgrammingInformation)
                programmed = ((ICLIQProgrammingInformation)value).Programmed;

            // A boxed bool cannot implement ICLIQProgrammingInformation, so at most one of these
            // two checks sets the flag.
            if (value is bool)
                programmed = (bool)value;

            if (programmed)
                return Application.Current.FindResource("Brush_ElementProgrammed");

            return Application.Current.FindResource("Brush_ElementNotProgrammed");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
