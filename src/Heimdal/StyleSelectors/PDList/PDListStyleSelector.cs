/*
 * Chooses a row style for the PD list grid from the ItemType of the row's IPDListItem, using the
 * IStyleService resolved at construction. Local, client and tenant items check their entity's
 * Deleted flag and switch to Local_Deleted_PD when it is set. CLIQ, selected local and remote
 * items map straight to one style each, and unlisted types return null.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services.UI;
using Interfaces.UI.PDList;
using Telerik.Windows.Controls.GridView;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.PDList
{
   public class PDListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public PDListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      public override Style SelectStyle(object item, DependencyObject container)
      {         
         // The list item comes from the GridViewRow container rather than the item argument. Other
         // container or Item types make the cast throw.
         IPDListItem listItem = (IPDListItem)((GridViewRow)container).Item;

         switch (listItem.ItemType)
         {
            case Types.PDList.PDListItemType.CLIQ:
               return (Style)StyleService.GetStyle<object>(StyleType.PDList_CLIQ);
            case Types.PDList.PDListItemType.LocalPD:
               // LocalPD items must wrap an ILocalPD, while ClientPD and TenantPD items must wrap
               // an IRemotePD. A wrapped object of another type makes the cast throw.
               if (((ILocalPD)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.PDList_LocalPD);
            case Types.PDList.PDListItemType.LocalSelectedPD:
               return (Style)StyleService.GetStyle<object>(StyleType.PDList_LocalSelectedPD);
            // Remote items take a fixed style without reading Deleted, even though the client and
            // tenant branches cast to the same IRemotePD type.
            case Types.PDList.PDListItemType.RemotePD:
               return (Style)StyleService.GetStyle<object>(StyleType.PDList_RemotePD);
            case Types.PDList.PDListItemType.ClientPD:
               // Example: a ClientPD row whose IRemotePD has Deleted true gets Local_Deleted_PD.
               // Otherwise it gets PDList_ClientPD.
               if (((IRemotePD)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.PDList_ClientPD);
            case Types.PDList.PDListItemType.TenantPD:
               if (((IRemotePD)listItem.Item).Deleted)
                  return (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  return (Style)StyleService.GetStyle<object>(StyleType.PDList_TenantPD);
            // Any other ItemType returns null, leaving the row unstyled by this selector.
            default:
               return null;
         }   
      }
   }
}
