/*
 * Maps a ButtonIconType to an image resource, looking it up on every call instead of caching it.
 * Unlisted types return null, FindResource throws if a listed key is absent, and a null or wrongly
 * typed value throws on unboxing.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Views;

namespace ValueConverters.Main {
  public class ButtonIconTypeToImageResourceConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      switch ((ButtonIconType) value) {
        case ButtonIconType.Exit:
          return Application.Current.FindResource("Buttons_Exit");

        case ButtonIconType.OK:
          return Application.Current.FindResource("OK_Icon");

        case ButtonIconType.Cancel:
          return Application.Current.FindResource("Cancel_Icon");


        default:
          return null;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
