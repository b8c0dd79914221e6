using System;
using System.Globalization;
using System.Windows.Data;
using Strings;

namespace ValueConverters.Entities.Misc
{
    /// <summary>
    /// A converter converting a boolean value to an string, identifying if 
    /// the selected UI object is locked or not. This converter is for the 
    /// Lock / Unlock buttons found in a object header.
    /// </summary>
    public class EntityLockingsBoolToStringConverter : IValueConverter
    {
        /// <summary>
        /// True shows the locked caption and false the ignored caption, each padded with two spaces
        /// on both sides.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws on null or on any value that is not a bool.
            if ((bool)value)
            {
                return "  " + StringHelper.StringGroups.StringGroup_EntityLockings.Locked + "  ";
            }

            return "  " + StringHelper.StringGroups.StringGroup_EntityLockings.Ignored + "  ";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
