/*
 * Decides whether a side-information control is visible, based on the side's type and on the
 * control named by the string binding parameter. The not-applicable label is hidden for
 * Electronic, Keyless and Mechanical sides. The length label and field are shown only for those
 * three types. Any other parameter stays visible.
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
    public class CylinderSideTypeToVisibilitySideInformation : IValueConverter
    {
        #region Public Methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null parameter casts to null and then reaches the default case; a parameter that
            // is not a string throws.
            var control = (string)parameter;
            var side = (CylinderSideType)value;
            switch (control)
            {
                case "NotApplicableLabel":
                    if (side == CylinderSideType.Electronic || side == CylinderSideType.Keyless || side == CylinderSideType.Mechanical)
                        return Visibility.Collapsed;
                    // For Unknown, None or undefined sides, the label stays visible through the
                    // return after the switch.
                    break;
                case "LengthLabel":
                case "Length":
                    if (side == CylinderSideType.Electronic || side == CylinderSideType.Keyless || side == CylinderSideType.Mechanical)
                        return Visibility.Visible;
                    return Visibility.Collapsed;
                // Unrecognised control names, including null, are always visible.
                default:
                    return Visibility.Visible;
            }

            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        #endregion Public Methods
    }
}
