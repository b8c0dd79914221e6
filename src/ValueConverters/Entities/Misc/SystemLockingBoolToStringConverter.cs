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
    public class SystemLockingBoolToStringConverter : IValueConverter
    {
        /// <summary>
        /// Uses the system card's lock and ignore captions. Unlike the entity version, only the
        /// left side is padded.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // The unboxing cast throws on null or on any value that is not a bool.
            if ((bool)value)
            {
                return "  " + StringHelper.StringGroups.StringGroup_SystemCard.Lockings_Lock;
            }
            else
            {
                return "  " + StringHelper.StringGroups.StringGroup_SystemCard.Lockings_Ignore;
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
