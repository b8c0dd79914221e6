/*
 * Turns a restore step number into the localized progress text shown during a restore. The bound
 * value must be a boxed int. Convert switches over the numbers 0 to 26, each naming one section of
 * the restore. Null and any number outside that range fall back to the restoring-systems text.
 * Some texts are reused: 0 and 17 both show the setup-data text, and 6 shares its text with the
 * fallback.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows.Data;
using Strings;

namespace ValueConverters.Restore
{
    public class RestoreSectionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null shows the same text as section 6 and the default branch.
            if (value == null)
                return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringSystems;
            else
            {
                // The unboxing cast needs an int. A boxed long or a string throws
                // InvalidCastException instead of reaching the default.
                switch ((int)value)
                {
                    // Sections 0 and 17 both display the setup-data text.
                    case 0: return StringHelper.StringGroups.StringGroup_RestoreProcess.SetupData;
                    case 1: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringDownloaders;
                    case 2: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringBootloaders;
                    case 3: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringCustomers;
                    case 4: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringFirmwares;
                    case 5: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringElectronicProducts;
                    // Section 6 reads the same as null and out-of-range values, so the displayed
                    // text alone does not tell these apart.
                    case 6: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringSystems;
                    case 7: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringSystemCounters;
                    case 8: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringRemotePDs;
                    case 9: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringMechanicalPositions;
                    case 10: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringLocalPDs;
                    case 11: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringListRecordVersion;
                    case 12: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringKeyGroups;
                    case 13: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringElecKeys;
                    case 14: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringCylinders;
                    case 15: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringKeyAccesses;
                    case 16: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringCKeys;
                    case 17: return StringHelper.StringGroups.StringGroup_RestoreProcess.SetupData;
                    case 18: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringInstallations;
                    // Sections 19 to 23 are the by-system variants of downloaders, bootloaders,
                    // firmwares, electronic products and users.
                    case 19: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringDownloadersBySystem;
                    case 20: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringBootloadersBySystem;
                    case 21: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringFirmwaresBySystem;
                    case 22: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringElectronicProductsBySystem;
                    case 23: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringUsersBySystem;
                    case 24: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringReseller;
                    case 25: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringCLIQSecureSystemInfo;
                    case 26: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringSystemIDCard;
                    // For example, 27 or -1 shows the restoring-systems text.
                    default: return StringHelper.StringGroups.StringGroup_RestoreProcess.RestoringSystems;
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
