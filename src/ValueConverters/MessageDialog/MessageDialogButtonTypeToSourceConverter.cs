/*
 * Maps a MessageDialogButtonType to the image resource shown on that dialog button, looked up on
 * each call. Several button types share one image, and unlisted types return null.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Dialogs;

namespace ValueConverters.MessageDialog {
  public class MessageDialogButtonTypeToSourceConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {

      // Unboxing null or a value of another type throws here.
      MessageDialogButtonType EnumValue = (MessageDialogButtonType) value;

      switch (EnumValue) {
        // BackToList_Cancel shows Buttons_OK while BackToList_DeleteElement shows Buttons_Cancel.
        // CancelProcess and Information_OK also use Buttons_OK.
        case MessageDialogButtonType.BackToList_Cancel:
          return Application.Current.FindResource("Buttons_OK");

        case MessageDialogButtonType.BackToList_DeleteElement:
          return Application.Current.FindResource("Buttons_Cancel");

        case MessageDialogButtonType.CancelProcess:
          return Application.Current.FindResource("Buttons_OK");

        case MessageDialogButtonType.ChangedElementNotSaved_No:
          return Application.Current.FindResource("Buttons_No");

        case MessageDialogButtonType.CylinderProgrammingOperation_Abort:
          return Application.Current.FindResource("Buttons_Abort");

        case MessageDialogButtonType.CylinderProgrammingOperation_Retry:
          return Application.Current.FindResource("Buttons_Retry");

        case MessageDialogButtonType.CylinderProgrammingOperation_Skip:
          return Application.Current.FindResource("Buttons_Skip");

        // CylinderProgrammingOperation_Wipe and Wipe_Wipe share Buttons_Wipe.
        case MessageDialogButtonType.CylinderProgrammingOperation_Wipe:
          return Application.Current.FindResource("Buttons_Wipe");

        case MessageDialogButtonType.ElementHasBeenChanged_ChangeElement:
          return Application.Current.FindResource("Buttons_ChangeElement");

        case MessageDialogButtonType.Information_OK:
          return Application.Current.FindResource("Buttons_OK");

        // PDA_Notes_OK uses General_Notes rather than a Buttons_ resource, and SystemIsDirty_Yes
        // uses Buttons_Save.
        case MessageDialogButtonType.PDA_Notes_OK:
          return Application.Current.FindResource("General_Notes");

        case MessageDialogButtonType.SystemIsDirty_Yes:
          return Application.Current.FindResource("Buttons_Save");

        case MessageDialogButtonType.Wipe_Wipe:
          return Application.Current.FindResource("Buttons_Wipe");

        default:
          return null;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
