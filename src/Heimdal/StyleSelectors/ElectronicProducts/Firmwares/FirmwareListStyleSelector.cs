/*
 * Chooses the row style for a firmware list grid from the ItemType of the row's IFirmwareListItem,
 * fetching each Style from the IStyleService resolved at construction. The offline extension,
 * client and tenant firmware types check the wrapped IFirmware's Deleted flag first and use
 * Local_Deleted_PD when it is set. Other listed types map straight to one style, and unlisted
 * types return null.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Systems;
using Interfaces.Services.UI;
using Interfaces.UI.ElectronicProducts.Firmwares;
using Telerik.Windows.Controls.GridView;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.ElectronicProducts.Firmwares
{
   public class FirmwareListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public FirmwareListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      /// <summary>
      /// The list item is taken from the GridViewRow container, and the item argument is not used.
      /// A container or Item of another type makes the cast throw.
      /// </summary>
      public override Style SelectStyle(object item, DependencyObject container)
      {
         IFirmwareListItem listItem = (IFirmwareListItem)((GridViewRow)container).Item;

         switch (listItem.ItemType)
         {
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.CLIQExtensionFirmware:
               return (Style)StyleService.GetStyle<object>(StyleType.FirmwareCLIQExtensionMainItemOneLevelStyle);               
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.CLIQFirmware:
               return (Style)StyleService.GetStyle<object>(StyleType.FirmwareCLIQMainItemStyle);
            // Example: a CLIQExtensionOfflineCLIQFirmware row whose firmware has Deleted true gets
            // Local_Deleted_PD. With Deleted false it gets
            // FirmwareCLIQExtensionOfflineChildOneLevelStyle. The cast assumes Item holds an
            // IFirmware.
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.CLIQExtensionOfflineCLIQFirmware:
               if (((IFirmware)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.FirmwareCLIQExtensionOfflineChildOneLevelStyle);
            // Plain offline CLIQ firmware uses its child style without reading Deleted.
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.CLIQFirmware_Offline:
               return (Style)StyleService.GetStyle<object>(StyleType.FirmwareCLIQChildOfflineItemStyle);
            // Even this offline-deleted extension type still checks the flag. A firmware that is
            // actually marked Deleted gets Local_Deleted_PD, and only a non-deleted one gets the
            // red child style.
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.CLIQExtensionOfflinneDeletedCLIQFirmware:
               if (((IFirmware)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.FirmwareCLIQExtensionOfflineChildOneLevelRedStyle);
            // The offline-deleted CLIQ type picks the red style from its type alone and never
            // reads Deleted.
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.CLIQFirmware_Offline_Deleted:
               return (Style)StyleService.GetStyle<object>(StyleType.FirmwareCLIQChildRedItemStyle);
            // Offline updates firmware that is not deleted gets the Or-suffixed child style.
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.CLIQExtensionOfflineUpdatesCLIQFirmware:
               if (((IFirmware)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.FirmwareCLIQExtensionOfflineChildOneLevelOrStyle);
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.ClientCLIQFirmware:
               return (Style)StyleService.GetStyle<object>(StyleType.FirmwareClientCLIQOneLevelStyle);
            // TenantCLIQ rows share the client CLIQ child style instead of a tenant-specific one.
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.TenantCLIQ:
               return (Style)StyleService.GetStyle<object>(StyleType.FirmwareClientCLIQChildOneLevelStyle);
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.ClientCLIQFirmware_Offline:
               if (((IFirmware)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.FirmwareClientCLIQOfflineChildOneLevelStyle);
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.TenantCLIQFirmware:
               return (Style)StyleService.GetStyle<object>(StyleType.FirmwareTenantCLIQChildOneLevelStyle);
            case Types.ElectronicProducts.Firmwares.FirmwareListItemType.TenantCLIQFirmware_Offline:
               if (((IFirmware)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.FirmwareTenantCLIQOfflineChildOneLevelStyle);
            // Any other ItemType returns null and the row gets no style from this selector.
            default:
               return null;
         }
      }
   }
}
