/*
 * Chooses the wall or mobile image for a remote PD from either of two type enums. Both images are
 * read from the application resources in the constructor. Only the WALL list-item type and the
 * wall-mounted remote PD type give the wall image. Every other value, null and any other type give
 * the mobile image.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.ElectronicProducts.RemotePDList;
using Types.Entities.CLIQ;

namespace ValueConverters.RemotePDs
{
    public class RemotePDItemTypeToImageConverter : IValueConverter
    {
        #region Fields
        private object _MobilePD;
        private object _WallPD;
        #endregion

        #region Constructors
        public RemotePDItemTypeToImageConverter()
        {
            _MobilePD = Application.Current.FindResource("General_MobilePD");
            _WallPD = Application.Current.FindResource("General_WallPD");
        }
        #endregion

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Mobile is the fallback for every unmatched case, null included.
            if (value == null)
                return _MobilePD;

            // The two enums are tested separately because a boxed value of one never matches the
            // other.
            if (value is RemotePDListItemType)
            {
                RemotePDListItemType itemType = (RemotePDListItemType)value;

                if (itemType == RemotePDListItemType.WALL)
                    return _WallPD;

                return _MobilePD;
            }

            if (value is RemotePDType)
            {
                RemotePDType itemType = (RemotePDType)value;

                // Only this one remote PD type counts as wall-mounted.
                if (itemType == RemotePDType.WALL_MOUNTED_CLIQ_REMOTE)
                    return _WallPD;

                return _MobilePD;
            }

            return _MobilePD;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
