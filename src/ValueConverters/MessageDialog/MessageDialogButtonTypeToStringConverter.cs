/*
 * Turns a MessageDialogButtonType into its button caption by passing it to the button translations
 * from the class factory.
 */
using CustomExceptions.ValueConverters;
using Interfaces.ClassFactory;
using IoCContainer;
using System;
using System.Globalization;
using System.Windows.Data;
using Types.Dialogs;

namespace ValueConverters.MessageDialog {
  public class MessageDialogButtonTypeToStringConverter : IValueConverter {
    /// <summary>
    /// The factory is resolved from the IoC container when the converter is constructed, so the
    /// container must be set up first. Each converter instance keeps its own reference.
    /// </summary>
    private readonly IClassFactory _classFactory = IoC.Resolve<IClassFactory>();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      MessageDialogButtonType messageDialogButtonType = (MessageDialogButtonType) value;

      // The translations object is fetched again on every conversion instead of being stored.
      return _classFactory.GetButtonTranslations().Translate(messageDialogButtonType);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
