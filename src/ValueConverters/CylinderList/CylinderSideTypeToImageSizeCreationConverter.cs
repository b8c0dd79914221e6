/*
 * Gives the icon size for a CylinderSideType on the creation view. Every branch, including the
 * fallback for undefined values, returns 15, so the side type has no effect beyond the cast.
 * Converting back always throws.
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
  /// <summary>
  /// Converts a CylinderSideType to the image size used on creation.
  /// </summary>
  /// <remarks>
  /// This converter returns the same image size for every CylinderSideType.
  /// </remarks>
  public class CylinderSideTypeToImageSizeCreationConverter : IValueConverter
  {
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
            // The cast still runs first, so a null or non-CylinderSideType value throws even
            // though the result never depends on it.
            var side = (CylinderSideType) value;
            switch (side)
            {
                case CylinderSideType.Unknown:
                case CylinderSideType.None:
                case CylinderSideType.Keyless:
                case CylinderSideType.Electronic:
                    return 15;
                case CylinderSideType.Mechanical:
                  return 15;
            }
            // Values outside the listed cases, for example an integer cast to the enum, also get
            // 15.
            return 15;
        }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
    }

    #endregion Public Methods
  }
}
