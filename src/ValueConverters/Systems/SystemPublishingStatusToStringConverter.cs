/*
 * Turns a system's publishing status into its localized label from the system-list string group.
 * Unlike the publish-request label converter, None has its own text here. Undefined values fall
 * back to that same none text instead of an unknown label. Null gives an empty string, and
 * ConvertBack throws.
 */
using Strings;
using System;
using System.Globalization;
using System.Windows.Data;
using Types.Entities.Misc;

namespace ValueConverters.Systems
{
    public class SystemPublishingStatusToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return "";

            switch ((PublishingRequestStatus)value)
            {
                case PublishingRequestStatus.None: return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusNone;
                case PublishingRequestStatus.Pending: return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusPending;
                case PublishingRequestStatus.Processing: return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusProcessing;
                case PublishingRequestStatus.Published: return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusPublished;
                case PublishingRequestStatus.Failed: return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusFailed;
                // For example, a value of (PublishingRequestStatus)99 shows the none text, exactly
                // like None.
                default: return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusNone;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
