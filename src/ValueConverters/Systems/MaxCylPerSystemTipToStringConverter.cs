/*
 * Turns a maximum-cylinder value into tip text. A value of zero gives the localized MaxCylAllowed
 * string, and any other value gives an empty string. The value may arrive either as a string or as
 * a boxed int.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Resources;

using Telerik.Windows.Controls.GridView;

using CustomExceptions.ValueConverters;
using Strings;

namespace ValueConverters.Systems
{
    public class MaxCylPerSystemTipToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null gives no tip, while a blank string counts as zero and does show the tip.
            if (value is null)
                return "";

            try
            {
                int maxCyl = 0;

                // For example, "5" parses to 5 and gives no tip. A non-numeric string, or a boxed
                // value that is not an int, throws and lands in the catch.
                if (value is string s)
                    maxCyl = string.IsNullOrWhiteSpace(s)
                        ? 0
                        : int.Parse(s);
                else
                    maxCyl = (int)value;
                
                if (maxCyl == 0)
                    return StringHelper.StringGroups.StringGroup_Functionality.MaxCylAllowed;
                else
                    return "";
            }
            catch
            {
                // Any parse or cast failure shows no tip instead of breaking the binding.
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
