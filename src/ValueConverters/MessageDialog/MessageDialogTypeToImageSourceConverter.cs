/*
 * Maps a MessageDialogType to a white message icon. Error, Warning, Information, Question and
 * UnderConstruction each have their own White_Messages_ resource, looked up on every call. Other
 * values return null. MessageDialogTypeToSolidBrushConverter covers the same five types with
 * brushes.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Views;

namespace ValueConverters.MessageDialog {
  public class MessageDialogTypeToImageSourceConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      // Unboxing null or a value that is not a MessageDialogType throws here.
      MessageDialogType EnumValue = (MessageDialogType) value;

      switch (EnumValue) {
        case MessageDialogType.Error:
          return Application.Current.FindResource("White_Messages_Error");

        case MessageDialogType.Warning:
          return Application.Current.FindResource("White_Messages_Warning");

        case MessageDialogType.Information:
          return Application.Current.FindResource("White_Messages_Information");

        case MessageDialogType.Question:
          return Application.Current.FindResource("White_Messages_Question");

        case MessageDialogType.UnderConstruction:
          return Application.Current.FindResource("White_Messages_UnderConstruction");

        default:
          return null;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
