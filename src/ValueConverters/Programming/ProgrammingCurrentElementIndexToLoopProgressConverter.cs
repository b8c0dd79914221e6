/*
 * Formats the From and To of a range into the localized element-progress text, giving a loop
 * counter such as element 3 of 10. ConvertBack always throws.
 */
using System;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Interfaces.Utils;

using Strings;

namespace ValueConverters.Programming {
    public class ProgrammingCurrentElementIndexToLoopProgressConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null gives this fixed literal, not the localized format string.
            if (value == null)
                return "x of y";

            // A non-null value must implement IIntegerRange, or this cast throws.
            var currentIndex = (IIntegerRange)value;

            // From fills the first format argument and To the second. For example, a range of 3 to
            // 10 passes 3 and 10, in that order.
            return string.Format(StringHelper.StringGroups.StringGroup_Programming.ProgrammingElementxOfy,
                                 currentIndex.From,
                                 currentIndex.To);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
