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
  /// Converts a CylinderSideType to a value of the image size depending on the cylinder type.
  /// </summary>
  /// <remarks>
  /// This converter converts a CylinderSideType to a value of the image size depending on the cylinder type.
  /// </remarks>
  public class CylinderSideTypeToImageSizeConverterConverter : IValueConverter
  {
    #region Public Methods

    /// <summary>
    /// Sides that carry a lock part (keyless, mechanical, electronic) get 40, empty or unknown
    /// sides get 32.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
            var side = (CylinderSideType) value;
            switch (side)
            {
                case CylinderSideType.Keyless:
                case CylinderSideType.Mechanical:
                case CylinderSideType.Electronic:
                    return 40;
                case CylinderSideType.Unknown:
                case CylinderSideType.None:
                    return 32;
            }
            // Undefined enum values get the smaller size, the same as unknown.
            return 32;
        }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
    }

    #endregion Public Methods
  }
}
