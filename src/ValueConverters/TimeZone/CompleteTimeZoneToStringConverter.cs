/*
 * Formats a slash-separated time zone identifier for display. For example,
 * "America/Argentina/Buenos_Aires" becomes "America, Argentina, Buenos Aires". Null and empty
 * strings both show the localized no-time-zone text, and converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using CustomExceptions.ValueConverters;
using Strings;

namespace ValueConverters.TimeZone
{
    public class CompleteTimeZoneToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return StringHelper.StringGroups.StringGroup_TimeZone.NoTimeZoneSelected;
            }
            else
            {
                // A non-string value makes this cast throw.
                string strCompleteTimeZone = (string)value;

                //If the complete time zone is null or "", there is no time zone set in the system yet
                if (string.IsNullOrEmpty(strCompleteTimeZone))
                {
                    return StringHelper.StringGroups.StringGroup_TimeZone.NoTimeZoneSelected;
                }
                else
                {
                    string convertedStrCompleteTimeZone = string.Empty;

                    // Empty segments are kept, so "A//B" gives "A, , B".
                    string[] zoneParts = strCompleteTimeZone.Split('/');

                    // The first part starts the text and each later part follows a comma and a
                    // space, which gives the same result as string.Join(", ", zoneParts).
                    for (int i = 0; i < zoneParts.Length; i++)
                    {
                        if (i == 0)
                        {
                            convertedStrCompleteTimeZone = zoneParts[i];
                        }
                        else
                        {
                            convertedStrCompleteTimeZone = convertedStrCompleteTimeZone + ", " + zoneParts[i];
                        }
                    }

                    //Replace "_" with " "
                    convertedStrCompleteTimeZone = convertedStrCompleteTimeZone.Replace('_', ' ');

                    // A value with no slash, such as "UTC", comes back unchanged apart from the
                    // underscore replacement.
                    return convertedStrCompleteTimeZone;
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
