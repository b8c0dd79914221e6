using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows.Data;
using Types.Entities.Systems;

namespace ValueConverters.CylinderList
{
  /// <summary>
  /// Converts a CylinderSideType to the according RadioButton selection state.
  /// </summary>
  /// <remarks>
  /// This converter converts a CylinderSideType to the according RadioButton selection state.
  /// </remarks>
  public class CylinderSideTypeToSideTypeRadioButtonSelectionConverter : IValueConverter
  {
    #region Public Methods

    /// <summary>
    /// Binds one radio button per side type; the parameter holds the enum name that the button
    /// stands for.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
            CylinderSideType side = (CylinderSideType) value;
            CylinderSideType parameterType;
            // An unparsable parameter leaves the button unchecked instead of throwing.
            if (!Enum.TryParse((string) parameter, out parameterType))
            {
                return false;
            }
            return side == parameterType;
        }

    /// <summary>
    /// Writes back the button's side type when the button is checked; an unchecked button
    /// leaves the source untouched.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
            if (value is bool && !(bool) value)
            {
                return Binding.DoNothing;
            }
            CylinderSideType side;
            if (!Enum.TryParse((string) parameter, out side))
            {
                // An unparsable parameter writes None to the source.
                return CylinderSideType.None;
            }

            return side;
        }

    #endregion Public Methods
  }
}
