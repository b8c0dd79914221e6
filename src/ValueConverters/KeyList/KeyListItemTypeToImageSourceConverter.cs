/*
 * Maps a KeyListItemType to an icon resource: KeyGroup to General_KeyGroup, ElectronicKey to
 * General_ElectronicKey, and every other type to null. The resources are resolved once in the
 * constructor, which throws if any looked-up key is missing from the application resources.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.KeyList;
using Types.UI;

namespace ValueConverters.KeyList {
  public class KeyListItemTypeToImageSourceConverter : IValueConverter {
    #region Constructor

    public KeyListItemTypeToImageSourceConverter() {
      _MechPos = Application.Current.FindResource("General_MechanicalPosition");
      _MechKey = Application.Current.FindResource("General_ElectronicKey");
      _Group = Application.Current.FindResource("General_KeyGroup");
      _ElecKey = Application.Current.FindResource("General_ElectronicKey");
    }

    #endregion Constructor

    #region Fields

    private object _MechPos;
    private object _MechKey;
    private object _Group;
    private object _ElecKey;

    #endregion Fields

    #region Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      // Unboxing null or a value of another type throws here.
      switch ((KeyListItemType) value) {
        case KeyListItemType.KeyGroup:
          return _Group;

        case KeyListItemType.ElectronicKey:
          return _ElecKey;
      }

      return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }

    #endregion Methods
  }
}
