/*
 * Maps a backup request status to the localized label shown in a systems list. Most states reuse
 * the publishing-status strings, and only Done has a backup-specific string. Null gives an empty
 * string, and converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Resources;

using Telerik.Windows.Controls.GridView;

using CustomExceptions.ValueConverters;
using Strings;
using Types.Entities.Misc;

namespace ValueConverters.Systems
{
    public class SystemBackupStatusToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // A non-null value that cannot be unboxed to BackupRequestStatus makes this cast
                // throw.
                switch ((BackupRequestStatus)value)
                {
                    case BackupRequestStatus.None:
                        return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusNone;
                    // NotStarted and Executing both show as pending, so the label does not tell a
                    // queued request from a running one.
                    case BackupRequestStatus.NotStarted:
                    case BackupRequestStatus.Executing:
                        return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusPending;
                    case BackupRequestStatus.Processing:
                        return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusProcessing;
                    case BackupRequestStatus.Done:
                        return StringHelper.StringGroups.StringGroup_SystemList.SystemBackupStatusDone;
                    case BackupRequestStatus.Failed:
                        return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusFailed;
                    case BackupRequestStatus.Restoring:
                        return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusRestoring;

                    // Values outside the listed members, such as an integer cast to the enum, fall
                    // back to the None label.
                    default:
                        return StringHelper.StringGroups.StringGroup_SystemList.SystemPublishingStatusNone;
                }
            }
            else
            {
                // Null gives an empty label rather than the None text.
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
