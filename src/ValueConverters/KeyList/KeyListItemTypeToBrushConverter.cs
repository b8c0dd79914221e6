/*
 * Chooses a brush for a key-list row from its item type and, for electronic keys, from their
 * programming state. Brushes are resolved once in the constructor. A null item gets the default
 * brush, key groups get their own brush, programmed electronic keys get a separate one, and any
 * other item type returns null.
 */
using CustomExceptions.ValueConverters;
using Interfaces.Entities.Systems;
using Interfaces.UI.KeyList;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.KeyList;

namespace ValueConverters.KeyList {
  public class KeyListItemTypeToBrushConverter : IValueConverter {

    #region Constructor

    public KeyListItemTypeToBrushConverter() {
      _DefaultColor = Application.Current.FindResource("Brush_Blue");
      _KeyGorup = Application.Current.FindResource("Brush_KeyGroup");
      // _ElecKey uses the same resource key as _DefaultColor, so unprogrammed keys and null items
      // share one brush.
      _ElecKey = Application.Current.FindResource("Brush_Blue");
      _ElecKeyProgrammed = Application.Current.FindResource("Brush_ElementProgrammed");
    }

    #endregion

    #region Fields

    private object _DefaultColor;
    private object _KeyGorup;
    private object _ElecKey;
    private object _ElecKeyProgrammed;

    #endregion

    #region Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      if (value == null)
        return _DefaultColor;

      IKeyListItem item = (IKeyListItem) value;
      switch (item.ItemType) {
        case KeyListItemType.KeyGroup:
          return _KeyGorup;

        case KeyListItemType.ElectronicKey:
          // This assumes the Item of an ElectronicKey entry is an IElectronicKey; any other object
          // throws InvalidCastException, and a null CLIQProgrammingInformation throws
          // NullReferenceException.
          if (((IElectronicKey) item.Item).CLIQProgrammingInformation.Programmed)
            return _ElecKeyProgrammed;

          return _ElecKey;
      }

      return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }

    #endregion
  }
}
