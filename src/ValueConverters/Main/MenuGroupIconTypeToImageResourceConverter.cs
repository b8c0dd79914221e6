/*
 * Maps the three listed MenuGroupIcon values to tile image resources, looked up on each call; any
 * other value returns null.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Views;

namespace ValueConverters.Main {
  public class MenuGroupIconTypeToImageResourceConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      switch ((MenuGroupIcon) value) {
        case MenuGroupIcon.CreateAndEditProgram:
          return Application.Current.FindResource("Tiles_Program");

        case MenuGroupIcon.EditSystem:
          return Application.Current.FindResource("Tiles_NewSystem");

        // Settings uses the same Tiles_Setup resource as MenuOptionIcon.Settings in the
        // menu-option converter.
        case MenuGroupIcon.Settings:
          return Application.Current.FindResource("Tiles_Setup");

        default:
          return null;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
