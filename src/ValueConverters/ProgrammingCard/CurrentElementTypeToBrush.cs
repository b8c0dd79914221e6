/*
 * Chooses a header brush for the element being programmed, based on its ProgrammingElementType.
 * Each call looks the brush up in application resources again, so a missing key throws during
 * Convert rather than at construction. Related types share a brush through case fall-through.
 * ConvertBack always throws.
 */
using System;
using System.Windows;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Types.Programming;

namespace ValueConverters.ProgrammingCard {
    public class CurrentElementTypeToBrush : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null uses the ProgrammingAction_None brush. Every non-null value falls back to
            // SystemHeader instead.
            if (value == null)
                return Application.Current.FindResource("Brush_ProgrammingAction_None");

            // Non-null input must be a boxed ProgrammingElementType, or the cast throws.
            switch ((ProgrammingElementType)value) {
                case ProgrammingElementType.Key:
                    return Application.Current.FindResource("Brush_SystemHeader");
                // Cylinder and MobileCylinder fall through to one brush.
                case ProgrammingElementType.Cylinder:
				case ProgrammingElementType.MobileCylinder:
                    return Application.Current.FindResource("Brush_CylinderHeader");
                case ProgrammingElementType.CKey:
                    return Application.Current.FindResource("Brush_CKeyListHeader");
                // Three types share the electronic key border brush; CKey keeps its own list
                // header brush.
                case ProgrammingElementType.MobileCompact:
                case ProgrammingElementType.CPD:
                case ProgrammingElementType.PORCHCardKey:
                    return Application.Current.FindResource("Brush_ElectronicKeyBorder");
                case ProgrammingElementType.RPD:
                    return Application.Current.FindResource("Brush_ElectronicProductListHeader");
            }

            // Types without a case get SystemHeader, the same brush as Key.
            return Application.Current.FindResource("Brush_SystemHeader");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
