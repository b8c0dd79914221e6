/*
 * Turns a CylinderCreationPlace into its localized display text from the string resources. Any
 * value without a case falls back to the Unknown text, and converting back is refused with an
 * exception.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows.Data;
using Types.Entities.Systems;

namespace ValueConverters.CylinderList
{
  /// <summary>
  /// Converts a CylinderCreationPlace to a string value
  /// </summary>
  /// <remarks>
  /// This converter converts a CylinderCreationPlace to a string value
  /// </remarks>
  public class CylinderCreationPlaceToStringConverter : IValueConverter
  {
    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
            // The unboxing cast throws for null or for a value of another type, so the Unknown
            // fallback only covers undefined enum values.
            var place = (CylinderCreationPlace) value;
            switch (place)
            {
                case CylinderCreationPlace.Factory:
                    return Strings.StringHelper.StringGroups.StringGroup_Types.CylinderCreationPlace_Factory;
                case CylinderCreationPlace.Locally:
                    return Strings.StringHelper.StringGroups.StringGroup_Types.CylinderCreationPlace_Locally;
            }
            // Reached for values other than Factory and Locally, for example an integer cast to
            // the enum.
            return Strings.StringHelper.StringGroups.StringGroup_Types.Unknown;
        }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
    }

    #endregion Public Methods
  }
}
