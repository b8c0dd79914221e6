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
    /// Writes back the button's side type whatever the bool value is, so it relies on WPF only
    /// pushing back the checked button.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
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
