/*
 * Maps a CylinderCreationPlace value to an icon from the application resources, in either a
 * general or a list variant. The binding parameter, if given, is parsed as a TargetIconType name,
 * and only General selects the General_ keys. Places without a case give null, and ConvertBack
 * always throws, so the binding can only run one way.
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
  /// Converts the creation place of an cylinder to its colored icon.
  /// </summary>
  /// <remarks>
  /// This converter converts cylinder creation place to an image source.
  /// </remarks>
  public class CylinderCreationPlaceToImageSourceConverter : IValueConverter
  {
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
            // General is the start value when no parameter is given. A failed TryParse still
            // overwrites it with the enum's zero value, and a parameter that is not a string
            // throws on the cast.
            var targetIconType = TargetIconType.General;
            if (parameter != null)
                Enum.TryParse((string) parameter, out targetIconType);

            // The unboxing cast throws for null or for a value of another type instead of falling
            // through to null.
            var creationPlace = (CylinderCreationPlace) value;
            switch (creationPlace)
            {
                case CylinderCreationPlace.Factory:
                    // Only General picks the General_ key; any other icon type, for example List,
                    // yields List_CreationPlace_Factory.
                    return targetIconType == TargetIconType.General ? Application.Current.FindResource("General_CreationPlace_Factory") : Application.Current.FindResource("List_CreationPlace_Factory");
                case CylinderCreationPlace.Locally:
                    return targetIconType == TargetIconType.General ? Application.Current.FindResource("General_CreationPlace_Locally") : Application.Current.FindResource("List_CreationPlace_Locally");
            }
            // Creation places other than Factory and Locally produce no image.
            return null;
        }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
    }

    #endregion Public Methods
  }
}
