/*
 * Turns a HistoricalProgramType into a localized installation-type label. Factory gets its own
 * label, while Host and every other value share the DPlusMini label. Null becomes an empty string,
 * and converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Resources;
using Telerik.Windows.Controls.GridView;
using CustomExceptions.ValueConverters;
using Strings;
using Types.General;

namespace ValueConverters.Systems
{
    public class SystemCreationTypeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                switch ((HistoricalProgramType)value)
                {
                    case HistoricalProgramType.Factory:
                    {
                        return StringHelper.StringGroups.StringGroup_InstallationType.Factory;
                    }
                    // Host and the default branch return the same string, so any enum member
                    // without its own case also shows the DPlusMini label.
                    case HistoricalProgramType.Host:
                    {
                        return StringHelper.StringGroups.StringGroup_InstallationType.DPlusMini;
                    }
                    default:
                    {
                        return StringHelper.StringGroups.StringGroup_InstallationType.DPlusMini;
                    }
                }
            }
            else
            {
                // A null value leaves the text blank.
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
