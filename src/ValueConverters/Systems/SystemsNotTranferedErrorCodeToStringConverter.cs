/*
 * Translates an integer error code into a message from the reseller-assignment string group. Six
 * known codes each select a specific message, and any other integer gets the generic unknown-error
 * text. Null gives an empty string, and converting back throws.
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
    public class SystemsNotTranferedErrorCodeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // The value must be a boxed int. A boxed long or a string throws
                // InvalidCastException here.
                switch((int)value)
                {
                    // Codes 620 to 622 map in turn to the opened, publish-request and general
                    // transfer-error messages.
                    case 620:
                        return StringHelper.StringGroups.StringGroup_AssignResellerToSystem.SystemNotTransferedBecauseItIsOpened;
                    case 621:
                        return StringHelper.StringGroups.StringGroup_AssignResellerToSystem.SystemNotTransferedBecausePublishRequestExist;
                    case 622:
                        return StringHelper.StringGroups.StringGroup_AssignResellerToSystem.ErrorTransferingSystem;
                    // Codes 1083 to 1085 map in turn to the automatic-backup, manual-backup and
                    // restore-request messages.
                    case 1083:
                        return StringHelper.StringGroups.StringGroup_AssignResellerToSystem.SystemNotTransferedBecauseAutomaticBackupIsInProgress;
                    case 1084:
                        return StringHelper.StringGroups.StringGroup_AssignResellerToSystem.SystemNotTransferedBecauseManualBackupRequestExist;
                    case 1085:
                        return StringHelper.StringGroups.StringGroup_AssignResellerToSystem.SystemNotTransferedBecauseRestoreRequestExist;

                    // Any code outside these six, including 0, shows the unknown-error message.
                    default:
                        return StringHelper.StringGroups.StringGroup_AssignResellerToSystem.UnknowError;
                }
                
            }
            else
            {
                // Null shows nothing instead of the unknown-error text.
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(this.GetType(), value, targetType, parameter, culture);
        }
    }
}
