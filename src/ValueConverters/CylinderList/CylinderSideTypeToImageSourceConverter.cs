/*
 * Looks up the general icon for a single cylinder side type in the application resources.
 * Mechanical, Electronic and Keyless have icons, while Unknown, None and any other value yield
 * null, so no image is shown. Converting back throws.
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
  /// Converts a CylinderSideType to an image source.
  /// </summary>
  /// <remarks>
  /// This converter converts a CylinderSideType to an image source.
  /// </remarks>
  public class CylinderSideTypeToImageSourceConverter : IValueConverter
  {
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
            // Unboxing cast: a null or differently typed value throws instead of returning null.
            var side = (CylinderSideType) value;
            switch (side)
            {
                case CylinderSideType.Mechanical:
                    return Application.Current.FindResource("General_CylinderSideType_Mechanical");
                case CylinderSideType.Electronic:
                    return Application.Current.FindResource("General_CylinderSideType_Electronic");
                case CylinderSideType.Keyless:
                    // The resource key spells KeyLess with a capital L, unlike the enum member.
                    return Application.Current.FindResource("General_CylinderSideType_KeyLess");
            }
            // Unknown and None fall through to here.
            return null;
        }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
    }

    #endregion Public Methods
  }
}
