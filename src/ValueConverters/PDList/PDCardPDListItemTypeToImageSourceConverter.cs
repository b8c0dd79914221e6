/*
 * Maps a PDListItemType value to one of three image resources for a card view. The resources are
 * looked up once, when the converter is built, so each Convert call returns the same cached
 * object. ConvertBack always throws, so the converter suits one-way bindings only.
 */
using System;
using System.Windows;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Types.PDList;

namespace ValueConverters.PDList {
    public class PDCardPDListItemTypeToImageSourceConverter : IValueConverter {
        private object _WallPD;
        private object _MobilePD;
        private object _LocalPD;

        /// <summary>
        /// Needs Application.Current and all three keys present. FindResource throws for a missing
        /// key, so a bad key fails when the converter is built, not when it converts.
        /// </summary>
        public PDCardPDListItemTypeToImageSourceConverter() {
            _WallPD = Application.Current.FindResource("General_WallPD");
            _MobilePD = Application.Current.FindResource("General_MobilePD");
            _LocalPD = Application.Current.FindResource("General_LocalPD");
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The value must be a boxed PDListItemType; null or another type makes this unboxing
            // cast throw.
            switch ((PDListItemType)value) {
                case PDListItemType.StationaryWallmount:
                    return _WallPD;
                case PDListItemType.Mobile:
                    return _MobilePD;
                case PDListItemType.Stationary:
                    return _LocalPD;
            }

            // An enum value outside the three cases, such as one cast from an undefined integer,
            // yields null, so the target shows no image.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
