/*
 * Maps a ContextOptionType to a fast-button icon resource, grouping the options into four icons:
 * back-to-category, create, info card and delete. The resource is looked up on each call, and
 * options without a case return null.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Views;

namespace ValueConverters.Main {
  public class FastButtonTypeToImageResourceConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      // Unboxing null or a value of another type throws here.
      switch ((ContextOptionType) value) {
        case ContextOptionType.Add_component_list_backtocategorie:
          return Application.Current.FindResource("FastButtons_BackToCategory");

        // The three key creation options and Technician_et_maintenance_cards all share
        // FastButtons_Create.
        case ContextOptionType.Key_and_transponders:
          return Application.Current.FindResource("FastButtons_Create");

        case ContextOptionType.Key_and_operator_card:
          return Application.Current.FindResource("FastButtons_Create");

        case ContextOptionType.Key_and_transponder_writer:
          return Application.Current.FindResource("FastButtons_Create");

        // LockchartEcktkey, LockchartKey and Transponder_info_card all share FastButtons_InfoCard.
        case ContextOptionType.LockchartEcktkey:
          return Application.Current.FindResource("FastButtons_InfoCard");

        case ContextOptionType.LockchartKey:
          return Application.Current.FindResource("FastButtons_InfoCard");

        case ContextOptionType.Transponder_info_card:
          return Application.Current.FindResource("FastButtons_InfoCard");

        case ContextOptionType.List_delete:
          return Application.Current.FindResource("FastButtons_Delete");

        case ContextOptionType.Technician_et_maintenance_cards:
          return Application.Current.FindResource("FastButtons_Create");


        default:
          return null;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
