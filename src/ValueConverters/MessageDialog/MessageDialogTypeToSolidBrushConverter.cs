/*
 * Maps a MessageDialogType to its message-dialog brush, one Brush_MessageDialog_ resource per
 * type, looked up on each call. It handles the same five types as
 * MessageDialogTypeToImageSourceConverter, so the two switches cover matching cases; unlisted
 * types return null.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Views;

namespace ValueConverters.MessageDialog {
  public class MessageDialogTypeToSolidBrushConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      // Unboxing null or a value that is not a MessageDialogType throws here.
      MessageDialogType EnumValue = (MessageDialogType) value;

      switch (EnumValue) {
        case MessageDialogType.Error:
          return Application.Current.FindResource("Brush_MessageDialog_Error");

        case MessageDialogType.Warning:
          return Application.Current.FindResource("Brush_MessageDialog_Warning");

        case MessageDialogType.Information:
          return Application.Current.FindResource("Brush_MessageDialog_Information");

        case MessageDialogType.Question:
          return Application.Current.FindResource("Brush_MessageDialog_Question");

        case MessageDialogType.UnderConstruction:
          return Application.Current.FindResource("Brush_MessageDialog_UnderConstruction");
        // Returning null leaves the bound property without a brush for unlisted types.
        default:
          return null;
      }
    }



    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
