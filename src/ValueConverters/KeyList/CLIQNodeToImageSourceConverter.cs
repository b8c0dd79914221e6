/*
 * Maps a ListNodeState value to an image resource for a one-way binding: Plus and Minus each get
 * their own resource, and every other state gets the resource keyed "Null". The three resources
 * are looked up once in the constructor and reused on each call.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.UI;

namespace ValueConverters.KeyList
{
  public class CLIQNodeToImageSourceConverter : IValueConverter
  {

    #region Constructor

    /// <summary>
    /// FindResource throws if a key is missing, so the application resources must be loaded before
    /// this converter is created.
    /// </summary>
    public CLIQNodeToImageSourceConverter()
    {
      _Plus = Application.Current.FindResource("General_NodePlus");
      _Minus = Application.Current.FindResource("General_NodeMinus");
      _Null = Application.Current.FindResource("Null");
    }

    #endregion

    #region Fields

    private object _Plus;
    private object _Minus;
    private object _Null;

    #endregion

    #region Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Unboxing null or a value that is not a ListNodeState throws here.
      switch ((ListNodeState)value)
      {
        case ListNodeState.Plus:
          return _Plus;

        case ListNodeState.Minus:
          return _Minus;

        default:
          return _Null;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Conversion is one-way; any write-back through a two-way binding throws, carrying the
      // call's arguments.
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }

    #endregion
  }
}
