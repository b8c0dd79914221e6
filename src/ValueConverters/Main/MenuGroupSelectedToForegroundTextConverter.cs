/*
 * Picks the text brush for a menu group from its selected flag: selected text is black and
 * unselected text is white, both looked up on each call. A null or non-bool value throws on
 * unboxing.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace ValueConverters.Main {
  public class MenuGroupSelectedToForegroundTextConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      if ((bool) value)
        return Application.Current.FindResource("Brush_Black");

      return Application.Current.FindResource("Brush_White");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
