/*
 * Maps a PDListItemType value to one of three header brushes. The brushes are read from
 * application resources once, in the constructor, and the same instances are returned on every
 * call. ConvertBack always throws, so the converter suits one-way bindings only.
 */
using System;
using System.Windows;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Types.PDList;

namespace ValueConverters.PDList {
    public class PDListItemTypeToHeaderBrushConverter : IValueConverter {
        private object _WallPD;
        private object _MobilePD;
        private object _LocalPD;

        /// <summary>
        /// Runs when the converter is built and needs Application.Current. A missing key makes
        /// FindResource throw here, so binding setup fails rather than a later Convert call.
        /// </summary>
        public PDListItemTypeToHeaderBrushConverter() {
            _WallPD = Application.Current.FindResource("Brush_WallPD");
            _MobilePD = Application.Current.FindResource("Brush_MobilePD");
            _LocalPD = Application.Current.FindResource("Brush_LocalPD");
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Unboxes straight to PDListItemType, so null or a value of another type throws
            // instead of returning null.
            switch ((PDListItemType)value) {
                case PDListItemType.StationaryWallmount:
                    return _WallPD;
                case PDListItemType.Mobile:
                    return _MobilePD;
                case PDListItemType.Stationary:
                    return _LocalPD;

            }

            // Reached only for enum values none of the cases names; the header then gets no brush.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
