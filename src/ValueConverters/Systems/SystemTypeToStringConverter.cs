/*
 * Turns a SystemType into its localized label from the system-list string group. It covers the
 * central locking, mechanical, SMB and local manager types, and any other value returns null. The
 * value is unboxed directly, so the binding must supply a SystemType.
 */
using Strings;
using System;
using System.Globalization;
using System.Windows.Data;
using Types.Entities.Systems;

namespace ValueConverters.Systems
{
    public class SystemTypeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((SystemType)value)
            {
                case SystemType.CentralLockingSystem: return StringHelper.StringGroups.StringGroup_SystemList.SystemTypeCLIQ;
                case SystemType.MechanicalSystem: return StringHelper.StringGroups.StringGroup_SystemList.SystemTypeMechanical;
                case SystemType.SMBSystem: return StringHelper.StringGroups.StringGroup_SystemList.SystemTypeSMB;
                case SystemType.LocalManager: return StringHelper.StringGroups.StringGroup_SystemList.SystemTypeLocalManager;
                // A null result bound to a text property displays as empty.
                default: return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
