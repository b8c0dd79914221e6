/*
 * Yields one fixed contact-information-empty text whatever is bound, for showing in place of an
 * empty contact list; the reverse direction throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Strings;
using Types.Entities.Misc;

namespace ValueConverters.Entities.Misc
{
    public class ContactInformationEmptyToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value, parameter and culture are all ignored, so even a null or non-empty source
            // gives this same text, read from the string helper on each call.
            return Strings.StringHelper.StringGroups.StringGroup_ContactInformation.ContactInformationEmpty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
