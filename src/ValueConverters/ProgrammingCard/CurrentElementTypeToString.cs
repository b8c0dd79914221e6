/*
 * Chooses the marking label for the current element. Key-like types get the key label, cylinder
 * types get the cylinder label, and every other value, null included, gets the generic element
 * label. ConvertBack always throws.
 */
using System;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Strings;

using Types.Programming;

namespace ValueConverters.ProgrammingCard {
    public class CurrentElementTypeToString : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null returns the same generic label as the fallback after the switch.
            if (value == null)
                return StringHelper.StringGroups.StringGroup_ProgrammingCard.ElementMarking;

            // Non-null input must be a boxed ProgrammingElementType, or this cast throws.
            switch ((ProgrammingElementType)value) {
                // These five types count as keys here, CKey included. RPD has no case, so it
                // reaches the generic ElementMarking.
                case ProgrammingElementType.Key:
                case ProgrammingElementType.MobileCompact:
                case ProgrammingElementType.CKey:
                case ProgrammingElementType.CPD:
                case ProgrammingElementType.PORCHCardKey:
                    return StringHelper.StringGroups.StringGroup_ProgrammingCard.KeyMarking;
                case ProgrammingElementType.Cylinder:
				// MobileCylinder falls through to the same cylinder label as Cylinder.
				case ProgrammingElementType.MobileCylinder:
                    return StringHelper.StringGroups.StringGroup_ProgrammingCard.CylinderMarking;
            }

            return StringHelper.StringGroups.StringGroup_ProgrammingCard.ElementMarking;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
