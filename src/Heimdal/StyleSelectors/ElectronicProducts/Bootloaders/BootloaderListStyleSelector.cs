/*
 * Maps each bootloader list row to a style by the ItemType of its IBootloaderListItem, looking the
 * Style up in the IStyleService resolved once in the constructor. Merged items get the main-item
 * style and CLIQ_Offline items the first-level child style. Local and Local_Offline items get the
 * two second-level child styles.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using Telerik.Windows.Controls.GridView;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.ElectronicProducts.Bootloaders
{
   public class BootloaderListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public BootloaderListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      /// <summary>
      /// The item argument is ignored and the list item is read from the GridViewRow container. A
      /// different container type, or an Item that isn't an IBootloaderListItem, makes this throw.
      /// </summary>
      public override Style SelectStyle(object item, DependencyObject container)
      {
         IBootloaderListItem listItem = (IBootloaderListItem)((GridViewRow)container).Item;

         switch (listItem.ItemType)
         {
            case Types.ElectronicProducts.BootloaderList.BootloaderListItemType.BootloaderItemMerged:
               return (Style)StyleService.GetStyle<object>(StyleType.BootloaderListMainItemStyle);
            case Types.ElectronicProducts.BootloaderList.BootloaderListItemType.BootloaderItemCLIQ_Offline:
               return (Style)StyleService.GetStyle<object>(StyleType.BootloaderListChildOneItemStyle);
            case Types.ElectronicProducts.BootloaderList.BootloaderListItemType.BootloaderItemLocal:
               return (Style)StyleService.GetStyle<object>(StyleType.BootloaderListChildTwoItemStyle);
            case Types.ElectronicProducts.BootloaderList.BootloaderListItemType.BootloaderItemLocal_Offline:
               return (Style)StyleService.GetStyle<object>(StyleType.BootloaderListChildTwoOffileItemStyle);
            // Every other ItemType returns null, so the grid applies no style from this selector
            // to that row.
            default:
               return null;
         }
      }
   }
}
