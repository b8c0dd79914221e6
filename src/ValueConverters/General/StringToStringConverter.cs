/*
 * Ignores the bound value and returns a status text chosen by the converter parameter: "Broken"
 * and "Lost" map to their general strings, and any other parameter, or none, gives an empty
 * string; converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ValueConverters.General
{
    public class StringToStringConverter : IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, CultureInfo culture)
        {
            // The parameter must be a string or null; any other type throws on this cast.
            var s = (String)parameter;

            if (s == null)
            {
                return "";
            }

            // Matching is exact and case-sensitive, so "broken" returns an empty string.
            switch (s)
            {
                case "Broken":
                    return (Strings.StringHelper.StringGroups.StringGroup_General.Broken);
                case "Lost":
                    return (Strings.StringHelper.StringGroups.StringGroup_General.Lost);
                default:
                    return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
