/*
 * Chooses the row style for an electronic product list grid from the ItemType of the row's
 * IElectronicProductListItem, with each Style fetched from the IStyleService resolved once at
 * construction. Several item types share one style through stacked case labels. Several offline
 * types first read the wrapped IElectronicProduct's Deleted flag, and a deleted product gets the
 * shared Local_Deleted_PD style instead of the style for its type. Item types not named in the
 * switch get null.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Systems;
using Interfaces.Services.UI;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Telerik.Windows.Controls.GridView;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.ElectronicProducts.ElectronicProducts
{
   public class ElectronicProductListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public ElectronicProductListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      /// <summary>
      /// The item argument is ignored and the list item comes from the GridViewRow container. The
      /// cast throws if the container or its Item has another type.
      /// </summary>
      public override Style SelectStyle(object item, DependencyObject container)
      {
         IElectronicProductListItem listItem = (IElectronicProductListItem)((GridViewRow)container).Item;

         switch (listItem.ItemType)
         {
            // The extension product itself uses the two-level main-item style. The
            // predefined-settings, offline and updates extension products further down share the
            // one-level variant.
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionElectronicProduct:
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQExtensionMainItemTwoLevelStyle);               
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQElectronicProduct:
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQMainItemStyle);
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionPredifinedSettingsElectronicProduct:
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionOfflineCLIQElectronicProduct:
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionUpdatesElectronicProduct:
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQExtensionMainItemOneLevelStyle);
            // An offline CLIQ product gets its child style without any Deleted check, unlike the
            // offline extension, client and tenant branches below.
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQElectronicProduct_Offline:
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQChildOfflineItemStyle);
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionPredifinedSettingsCLIQElectronicProduct:
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionUpdatesCLIQElectronicProduct:
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQExtensionChildOneLevelStyle);
            // These branches cast listItem.Item to IElectronicProduct, so the item must wrap one.
            // A set Deleted flag always takes priority over the type's own style. For example, a
            // deleted CLIQExtensionOfflinneDeletedCLIQElectronicProduct row gets Local_Deleted_PD,
            // while a non-deleted one gets the red one-level child style.
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionOfflinneDeletedCLIQElectronicProduct:
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionOfflinneDeletedPredifinedSettingsElectronicProduct:
               if (((IElectronicProduct)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);               
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQExtensionOfflineChildOneLevelRedStyle);
            // Same Deleted check, falling back to the plain offline one-level child style when the
            // product is not deleted.
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionOfflinePredifinedSettingsElectronicProduct:
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionOfflinePredifinedSettingsCLIQElectronicProduct:
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionOfflineCLIQElectronicProduct_Offline:
               if (((IElectronicProduct)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQExtensionOfflineChildOneLevelStyle);
            // Offline updates items that are not deleted fall back to the Or-suffixed one-level
            // child style.
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionOfflineUpdatesElectronicProduct:
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionOfflineUpdatesCLIQElectronicProduct:
               if (((IElectronicProduct)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQExtensionOfflineChildOneLevelOrStyle);
            // These types pick their red styles from the type alone and never read the Deleted
            // flag.
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQElectronicProduct_Offline_Deleted:
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQChildRedItemStyle);
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionPredifinedSettingsDeletedCLIQElectronicProduct:
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.CLIQExtensionUpdatesDeletedCLIQElectronicProduct:
               return (Style)StyleService.GetStyle<object>(StyleType.CLIQExtensionChildOneLevelRedStyle);
            // Online client and tenant rows map straight to their styles. Their offline
            // counterparts check Deleted first.
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.ClientCLIQElectronicProduct:
               return (Style)StyleService.GetStyle<object>(StyleType.ClientCLIQOneLevelStyle);
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.ClientCLIQElectronicProduct_Offline:
               if (((IElectronicProduct)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.ClientCLIQOfflineChildOneLevelStyle);
            // TenantCLIQ rows share ClientCLIQChildOneLevelStyle with the client branch rather
            // than having a tenant-specific style.
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.TenantCLIQ:
               return (Style)StyleService.GetStyle<object>(StyleType.ClientCLIQChildOneLevelStyle);
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.TenantCLIQElectronicProduct:
               return (Style)StyleService.GetStyle<object>(StyleType.TenantCLIQChildOneLevelStyle);
            case Types.ElectronicProducts.ElectronicProductList.ElectronicProductListItemType.TenantCLIQElectronicProduct_Offline:
               if (((IElectronicProduct)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.TenantCLIQOfflineChildOneLevelStyle);
            // Unlisted item types return null, so the grid applies nothing from this selector.
            default:
               return null;
         }
      }
   }
}
