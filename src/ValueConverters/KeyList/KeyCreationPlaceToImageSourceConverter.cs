/*
 * Picks a creation-place icon for a KeyCreationPlace value, choosing between a list-style and a
 * general-style resource set by the converter parameter. The four resources are resolved once in
 * the constructor, Convert only chooses among them, and places without a case yield null.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Entities.Systems;
using Types.UI;

namespace ValueConverters.KeyList {
  public class KeyCreationPlaceToImageSourceConverter : IValueConverter {

    #region Constructor

    /// <summary>
    /// Fields ending in 1 hold the List_ resources used for the Table icon type; fields ending in 2
    /// hold the General_ ones used otherwise.
    /// </summary>
    public KeyCreationPlaceToImageSourceConverter() {
      _Locally1 = Application.Current.FindResource("List_CreationPlace_Locally");
      _Locally2 = Application.Current.FindResource("General_CreationPlace_Locally");

      _Factory1 = Application.Current.FindResource("List_CreationPlace_Factory");
      _Factory2 = Application.Current.FindResource("General_CreationPlace_Factory");
    }

    #endregion

    #region Fields
    private object _Locally1;
    private object _Locally2;
    private object _Factory1;
    private object _Factory2;
    #endregion

    #region Methods

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {

      TargetIconType iconType = TargetIconType.General;
      if (parameter != null) {
        // A non-string parameter makes this cast throw. The parse is case-sensitive, and on
        // failure TryParse sets iconType to the enum's zero value rather than keeping General.
        // Example: parameter "Table" with Factory returns _Factory1 (List_CreationPlace_Factory),
        // and any other parse result returns _Factory2.
        Enum.TryParse(((string) parameter), out iconType);
      }

      switch ((KeyCreationPlace) value) {
        case KeyCreationPlace.Factory:
          if (iconType == TargetIconType.Table)
            return _Factory1;
          else
            return _Factory2;

        case KeyCreationPlace.Locally:
          if (iconType == TargetIconType.Table)
            return _Locally1;
          else
            return _Locally2;

        // Unlisted creation places return null, so the target gets no image.
        default:
          return null;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }

    #endregion
  }
}
