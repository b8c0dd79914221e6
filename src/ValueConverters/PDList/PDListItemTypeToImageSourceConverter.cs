/*
 * Maps a PDListItemType value to one of three list-row images taken from application resources.
 * The lookups happen once, in the constructor, and Convert only picks among the cached objects.
 * ConvertBack always throws, so the converter suits one-way bindings only.
 */
using System;
using System.Windows;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Types.PDList;

namespace ValueConverters.PDList {
    public class PDListItemTypeToImageSourceConverter : IValueConverter {
        private object _WallPD;
        private object _MobilePD;
        private object _LocalPD;

        /// <summary>
        /// Uses the List_ keys, unlike the card converter's General_ keys. A missing key throws
        /// here, at construction, because FindResource does not return null.
        /// </summary>
        public PDListItemTypeToImageSourceConverter() {
            _WallPD = Application.Current.FindResource("List_WallPD");
            _MobilePD = Application.Current.FindResource("List_MobilePD");
            _LocalPD = Application.Current.FindResource("List_LocalPD");
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // A null or non-PDListItemType value makes this unboxing cast throw before the switch.
            switch ((PDListItemType)value) {
                case PDListItemType.StationaryWallmount:
                    return _WallPD;
                case PDListItemType.Mobile:
                    return _MobilePD;
                case PDListItemType.Stationary:
                    return _LocalPD;
            }

            // Enum values outside the three cases give null, leaving the list item without an
            // image.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
