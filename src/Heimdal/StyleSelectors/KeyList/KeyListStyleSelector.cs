/*
 * Styles key list rows by ItemType. Key group nodes and key nodes each check their entity's
 * Deleted flag, using Local_Deleted_PD when it is set and the group one-level or two-level style
 * otherwise. Any other item type returns null. Styles come from the IStyleService resolved in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.UI.KeyList;
using Telerik.Windows.Controls.GridView;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.KeyList
{
   public class KeyListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public KeyListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      public override Style SelectStyle(object item, DependencyObject container)
      {         
         // The item is read from the GridViewRow container, and its Item must be an IKeyListItem
         // or the cast throws.
         IKeyListItem listItem = (IKeyListItem)((GridViewRow)container).Item;
         Style style = null;

         switch (listItem.ItemType)
         {           
            case Types.KeyList.KeyListItemType.KeyGroupNode:
               // Item is cast to IKeyGroup here and to IElectronicKey for key nodes, so each node
               // type must wrap the matching entity.
               if (((Interfaces.Entities.Systems.IKeyGroup)listItem.Item).Deleted)
                  style = (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  style = (Style)StyleService.GetStyle<object>(StyleType.GroupOneLevelStyle);
               break;
            case Types.KeyList.KeyListItemType.KeyNode:
               if (((Interfaces.Entities.Systems.IElectronicKey)listItem.Item).Deleted)
                  style = (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  style = (Style)StyleService.GetStyle<object>(StyleType.GroupTwoLevelStyle);
               break; 
         }

         return style;
      }
   }
}
