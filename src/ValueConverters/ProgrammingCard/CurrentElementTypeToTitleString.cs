/*
 * Picks the programming card title for the current element type. Keys, cylinders, CKeys and RPDs
 * each get their own title from StringGroup_Programming, and other types get the card's generic
 * title. ConvertBack always throws.
 */
using System;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Strings;

using Types.Programming;

namespace ValueConverters.ProgrammingCard {
    public class CurrentElementTypeToTitleString : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null returns the card's ElementMarking string, not the Title used by the fallback
            // below, so the two defaults differ.
            if (value == null)
                return StringHelper.StringGroups.StringGroup_ProgrammingCard.ElementMarking;

            // Non-null input must be a boxed ProgrammingElementType, or the cast throws.
            switch ((ProgrammingElementType)value) {
                // Unlike CurrentElementTypeToString, CKey is left out of this key group and gets
                // its own title below.
                case ProgrammingElementType.Key:
                case ProgrammingElementType.MobileCompact:
                case ProgrammingElementType.CPD:
                case ProgrammingElementType.PORCHCardKey:
                    return StringHelper.StringGroups.StringGroup_Programming.ProgrammingKeys;
                case ProgrammingElementType.Cylinder:
				// MobileCylinder shares the cylinder title through fall-through.
				case ProgrammingElementType.MobileCylinder:
                    return StringHelper.StringGroups.StringGroup_Programming.ProgrammingCylinders;
                case ProgrammingElementType.CKey:
                    return StringHelper.StringGroups.StringGroup_Programming.ProgrammingCKeys;
                case ProgrammingElementType.RPD:
                    return StringHelper.StringGroups.StringGroup_Programming.ProgrammingRemotePDs;
            }

            // Element types without a case get the general card title.
            return StringHelper.StringGroups.StringGroup_ProgrammingCard.Title;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
