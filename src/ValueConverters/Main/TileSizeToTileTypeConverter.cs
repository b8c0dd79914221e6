/*
 * Translates the app's TileSize into Telerik's TileType: Small becomes Single, Medium becomes
 * Double and Large becomes Quadruple. Any other value also falls back to Single instead of null,
 * so an unlisted size still yields a valid tile type.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Types.Views;

namespace ValueConverters.Main {
  public class TileSizeToTileTypeConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      switch ((TileSize) value) {
        case TileSize.Small:
          return TileType.Single;
        case TileSize.Medium:
          return TileType.Double;
        case TileSize.Large:
          return TileType.Quadruple;
        default:
          return TileType.Single;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
