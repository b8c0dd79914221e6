/*
 * Maps each MenuOptionIcon to the tile image for that menu option, looking the resource up in the
 * application resources on every call. Values without a case return null, so a new enum member
 * shows no image until a case is added here. FindResource throws if a listed key is absent, and a
 * null value throws on unboxing.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Types.Views;

namespace ValueConverters.Main {
  public class MenuOptionIconTypeToImageResourceConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      switch ((MenuOptionIcon) value) {
        case MenuOptionIcon.AvailableKeyList:
          return Application.Current.FindResource("Tiles_KeyList");

        case MenuOptionIcon.CylinderList:
          return Application.Current.FindResource("Tiles_CylList");

        case MenuOptionIcon.LockChart:
          return Application.Current.FindResource("Tiles_LockChart");

        // NewLockingSystem shares Tiles_NewSystem with MenuGroupIcon.EditSystem.
        case MenuOptionIcon.NewLockingSystem:
          return Application.Current.FindResource("Tiles_NewSystem");

        case MenuOptionIcon.OldSystemIntegration:
          return Application.Current.FindResource("Tiles_Import");

        // The three OperationLocations options map to three different tiles: the list, the info
        // card and the settings.
        case MenuOptionIcon.OperationLocations:
          return Application.Current.FindResource("Tiles_PDList");

        case MenuOptionIcon.OperationLocationsInfoCard:
          return Application.Current.FindResource("Tiles_ElectronicInfo");

        case MenuOptionIcon.OperationLocationsSettings:
          return Application.Current.FindResource("Tiles_PDSetup");

        case MenuOptionIcon.ProgrammedElectronicKeys:
          return Application.Current.FindResource("Tiles_ElecProdList");

        case MenuOptionIcon.ProgrammedStandardProgrammingDevices:
          return Application.Current.FindResource("Tiles_FWList");

        case MenuOptionIcon.ResetElectronicKeys:
          return Application.Current.FindResource("Tiles_Wipe");

        case MenuOptionIcon.UserAccessList:
          return Application.Current.FindResource("Tiles_UserList");

        // Settings uses the same Tiles_Setup resource as MenuGroupIcon.Settings.
        case MenuOptionIcon.Settings:
          return Application.Current.FindResource("Tiles_Setup");

        case MenuOptionIcon.ContactData:
          return Application.Current.FindResource("Tiles_CompanyData");

        case MenuOptionIcon.LanguageManagement:
          return Application.Current.FindResource("Tiles_Languages");

        case MenuOptionIcon.ReportDesigner:
          return Application.Current.FindResource("Tiles_ReportDesigner");

        case MenuOptionIcon.FileDesigner:
          return Application.Current.FindResource("Tiles_FileDesigner");

        case MenuOptionIcon.SystemList:
          return Application.Current.FindResource("Tiles_SystemList");

        case MenuOptionIcon.KeyHolderList:
          return Application.Current.FindResource("Tiles_KeyHolderList");

        // Unlisted options return null, leaving the tile without an image.
        default:
          return null;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture, null);
    }
  }
}
