using Interfaces.Entities.Systems.Cylinders;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Entities.Systems;
using ValueConverters.ProgrammingCard;

namespace ValueConverters.CylinderList
{
  /// <summary> Visualizes the programming state of a cylinder side by a brush.
  /// </summary>
  /// <remarks>
  /// Electronic sides get the brush of their programming state; all other sides
  /// get the disabled element brush.
  /// </remarks>
  public class CylinderSideTypeToBrushConverter : IValueConverter
  {
    /// <summary>
    /// One shared instance serves all conversions of this converter.
    /// </summary>
    private static readonly ElementProgrammedToBrush ElementProgrammedToBrushConverter = new ElementProgrammedToBrush();

    #region Public Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var side = (ICylinderSide)value;
      // A null side gets the disabled brush; only electronic sides pass their programming state on
      // to the programming brush converter.
      return side?.SideType == CylinderSideType.Electronic ? ElementProgrammedToBrushConverter.Convert(side?.IsProgrammed, targetType, parameter, culture) : Application.Current.FindResource("Brush_ElementDisabled");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }

        #endregion Public Methods
    }
}
