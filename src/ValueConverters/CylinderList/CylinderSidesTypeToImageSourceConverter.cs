/*
 * Picks the general icon for a whole cylinder from its CylinderSidesType, whose member names pair
 * two side types. It looks up a resource whose key is General_CylinderSidesType_ followed by that
 * pair. Fifteen members have a case; any other value returns null, so no icon is shown. Converting
 * back always throws.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Entities.Systems;
using Types.UI;

namespace ValueConverters.CylinderList
{
    public class CylinderSidesTypeToImageSourceConverter : IValueConverter
    {
        #region Public Methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing cast: a null or boxed value of another type throws instead of reaching
            // default.
            switch ((CylinderSidesType)value)
            {
                // Cases are grouped as pairs involving Mechanical, then the remaining pairs
                // involving Electronic, then the remaining Keyless ones. The order has no effect
                // because each member matches exactly one case.
                case CylinderSidesType.MechanicalMechanical:
                    // Application.Current.FindResource throws ResourceNotFoundException when a key
                    // is absent, so each key here must exist in the application's resources.
                    return Application.Current.FindResource("General_CylinderSidesType_MechanicalMechanical");
                case CylinderSidesType.MechanicalElectronic:
                    return Application.Current.FindResource("General_CylinderSidesType_MechanicalElectronic");
                case CylinderSidesType.MechanicalKeyless:
                    // The keys spell Keyless as KeyLess, so a key built from the enum name alone
                    // would not be found.
                    return Application.Current.FindResource("General_CylinderSidesType_MechanicalKeyLess");
                case CylinderSidesType.MechanicalNone:
                    // Pairs with a None side still have their own icon, unlike the single-side
                    // converter, which returns null for None.
                    return Application.Current.FindResource("General_CylinderSidesType_MechanicalNone");
                case CylinderSidesType.ElectronicMechanical:
                    return Application.Current.FindResource("General_CylinderSidesType_ElectronicMechanical");
                case CylinderSidesType.KeylessMechanical:
                    return Application.Current.FindResource("General_CylinderSidesType_KeyLessMechanical");
                // Reversed pairs such as NoneMechanical and MechanicalNone are distinct members
                // and get distinct icons.
                case CylinderSidesType.NoneMechanical:
                    return Application.Current.FindResource("General_CylinderSidesType_NoneMechanical");
                case CylinderSidesType.ElectronicElectronic:
                    return Application.Current.FindResource("General_CylinderSidesType_ElectronicElectronic");
                case CylinderSidesType.ElectronicKeyless:
                    return Application.Current.FindResource("General_CylinderSidesType_ElectronicKeyLess");
                case CylinderSidesType.ElectronicNone:
                    return Application.Current.FindResource("General_CylinderSidesType_ElectronicNone");
                case CylinderSidesType.KeylessElectronic:
                    return Application.Current.FindResource("General_CylinderSidesType_KeyLessElectronic");
                case CylinderSidesType.NoneElectronic:
                    return Application.Current.FindResource("General_CylinderSidesType_NoneElectronic");
                case CylinderSidesType.KeylessKeyless:
                    return Application.Current.FindResource("General_CylinderSidesType_KeyLessKeyLess");
                case CylinderSidesType.KeylessNone:
                    return Application.Current.FindResource("General_CylinderSidesType_KeyLessNone");
                case CylinderSidesType.NoneKeyless:
                    return Application.Current.FindResource("General_CylinderSidesType_NoneKeyLess");
                // Anything without a case, for example an undefined enum value, shows no icon.
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Icons cannot be mapped back to a side combination; every call throws.
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        #endregion Public Methods
    }
}
