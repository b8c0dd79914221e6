/*
 * Collapses grid rows whose system type appears in the converter parameter. A match returns a row
 * height of 0, and any other type returns NaN, the WPF value for automatic sizing. Converting back
 * throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CustomExceptions.ValueConverters;
using Telerik.Windows.Controls.GridView;
using Types.Entities.Systems;

namespace ValueConverters.Systems
{
    public class SystemTypeNotAllowedToRowHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            SystemType systemType = (SystemType)value;

            // The parameter is a comma-separated list of SystemType names, such as
            // "CLIQGoV1,LocalManager". A null parameter throws here.
            string[] systemTypes = ((string)parameter).Split(',');

            foreach (var itemSystemType in systemTypes)
            {
                string strSystemType = System.Convert.ToString(itemSystemType);

                // A name that is not a SystemType member makes Enum.Parse throw.
                if ((SystemType)Enum.Parse(typeof(SystemType), strSystemType) == systemType)
                {
                    // The first match ends the loop. For example, value CLIQGoV1 with the
                    // parameter above returns 0.
                    return 0d;
                }
            }

            return double.NaN;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
