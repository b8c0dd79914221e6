/*
 * Shows a system statistic count, or the calculating text while no count is available. Null and
 * negative values are treated as not yet calculated, while zero and positive ints pass through
 * unchanged. A value that is not a boxed int makes the cast inside the try throw, and the
 * converter then returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Strings;
using CustomExceptions.ValueConverters;

namespace ValueConverters.Systems
{
    public class SystemStatisticValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type TargetType, object parameter, CultureInfo culture)
        {
            bool blnWithData = System.Convert.ToBoolean(parameter);

            try
            {
                if (value == null)
                    return StringHelper.StringGroups.StringGroup_SystemCard.CalculatingSystemStatistics;
                else if ((int)value < 0)
                    return StringHelper.StringGroups.StringGroup_SystemCard.CalculatingSystemStatistics;
                else
                    return value;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        #endregion
    }
}
