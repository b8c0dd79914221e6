/*
 * Turns a publishing request status into its localized label from the publish-requests string
 * group. Null gives an empty string, so the bound text stays blank. Statuses other than the four
 * listed, such as None, show the unknown label.
 */
using CustomExceptions.ValueConverters;
using Strings;
using System;
using System.Globalization;
using System.Windows.Data;
using Types.Entities.Misc;

namespace ValueConverters.PublishingRequests
{
    public class PublishStatusToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null shows nothing here, while the brush converter for the same status paints null
            // blue.
            if (value == null)
                return "";

            switch ((PublishingRequestStatus)value)
            {
                case PublishingRequestStatus.Pending: return StringHelper.StringGroups.StringGroup_PublishRequests.Pending;
                case PublishingRequestStatus.Processing: return StringHelper.StringGroups.StringGroup_PublishRequests.Processing;
                case PublishingRequestStatus.Published: return StringHelper.StringGroups.StringGroup_PublishRequests.Published;
                case PublishingRequestStatus.Failed: return StringHelper.StringGroups.StringGroup_PublishRequests.Failed;
                // Covers None and any undefined number cast to the enum.
                default: return StringHelper.StringGroups.StringGroup_PublishRequests.Unknown;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
