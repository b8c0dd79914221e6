/*
 * Styles downloader list rows from the ItemType of the row's IDownloaderListItem. Offline
 * downloader items and local downloader items each get their own two-level style, fetched from the
 * IStyleService resolved in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.UI.ElectronicProducts.Downloaders;
using Telerik.Windows.Controls.GridView;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.ElectronicProducts.Downloaders
{
   public class DownloaderListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public DownloaderListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      public override Style SelectStyle(object item, DependencyObject container)
      {
         // The item comes from the GridViewRow container, not from the item argument. A container
         // of another type, or an Item that isn't an IDownloaderListItem, makes this throw.
         IDownloaderListItem listItem = (IDownloaderListItem)((GridViewRow)container).Item;

         switch (listItem.ItemType)
         {
            case Types.ElectronicProducts.DownloaderList.DownloaderListItemType.DownloaderItem_Offline:
               return (Style)StyleService.GetStyle<object>(StyleType.OfflineDownloaderListTwoLevelOneItemStyle);
            case Types.ElectronicProducts.DownloaderList.DownloaderListItemType.LocalDownloaderItem:
               return (Style)StyleService.GetStyle<object>(StyleType.DownloaderListLocalListItemTwoLevelTwoItemStyle);
            // Every other ItemType returns null, leaving those rows without a style from this
            // selector.
            default:
               return null;
         }
      }
   }
}
