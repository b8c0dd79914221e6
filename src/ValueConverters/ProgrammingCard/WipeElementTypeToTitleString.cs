/*
 * Picks the wipe screen title for the element being wiped. Key-like types get the key title,
 * cylinder types get the cylinder title, and all others, null included, get the generic element
 * title. ConvertBack always throws.
 */
using System;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Strings;

using Types.Programming;

namespace ValueConverters.ProgrammingCard {
    public class WipeElementTypeToTitleString : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null shares the generic WipingElement title with the fallback after the switch.
            if (value == null)
                return StringHelper.StringGroups.StringGroup_WipeCenter.WipingElement;

            // Non-null input must be a boxed ProgrammingElementType, or this cast throws.
            switch ((ProgrammingElementType)value) {
                // This is the same five-type key group as CurrentElementTypeToString, CKey
                // included.
                case ProgrammingElementType.Key:
                case ProgrammingElementType.MobileCompact:
                case ProgrammingElementType.CKey:
                case ProgrammingElementType.CPD:
                case ProgrammingElementType.PORCHCardKey:
                    return StringHelper.StringGroups.StringGroup_WipeCenter.WipingKey;
                case ProgrammingElementType.Cylinder:
				case ProgrammingElementType.MobileCylinder:
                    return StringHelper.StringGroups.StringGroup_WipeCenter.WipingCylinder;
            }

            // Unlisted types, for example RPD, are titled as a generic element.
            return StringHelper.StringGroups.StringGroup_WipeCenter.WipingElement;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
