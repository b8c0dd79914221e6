/*
 * Colours a lock-chart cell by its AuthorizationType: Free is white, InUse_Self black,
 * NotAvailable_Customer dark gray, and InUse_OtherProgram uses a yellow brush resource looked up
 * on each call. Anything else, including null or a value that is not an AuthorizationType, falls
 * through to pink.
 */
using OnlineSOs.Misc.Systems;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace ValueConverters.Lockchart {
  public class AuthorizationToBrushConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {

      if (value is AuthorizationType) {
        AuthorizationType v = (AuthorizationType) value;
        switch (v) {
          case AuthorizationType.Free:
            return Brushes.White;

          case AuthorizationType.InUse_OtherProgram:
            return Application.Current.FindResource("Brush_LockChart_Yellow_Accesses");

          case AuthorizationType.InUse_Self:
            return Brushes.Black;

          case AuthorizationType.NotAvailable_Customer:
            return Brushes.DarkGray;
        }
      }

      return Brushes.Pink;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      // Returning UnsetValue tells the binding engine to write nothing back, so two-way bindings
      // do not throw here.
      return DependencyProperty.UnsetValue;
    }
  }
}
