/*
 * Formats a key for display as its name, a space and its marking, or the marking alone when the
 * name is null or empty; a null key shows the user-without-key text instead.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Interfaces.Entities.General;
using Strings;

namespace ValueConverters.Entities.Users
{
    public class UserKeyMarkingToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
            {
                return StringHelper.StringGroups.StringGroup_UserCard.UserWithoutKey;
            }

            // Any non-null value of another type throws on this cast.
            IAAKey key = (IAAKey)value;

            String keyString = String.Empty;

            // Example: name "Main" and marking "A12" give "Main A12"; an empty name gives "A12".
            if (!String.IsNullOrEmpty(key.Name))
            {
                keyString = key.Name + " " + key.Marking;
            }
            else
            {
                // The marking is returned unchanged, so a null marking with no name yields null.
                keyString = key.Marking;
            }

            return keyString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
