/*
 * Styles cylinder list rows. Chamber and Cylinder items get Local_Deleted_PD when the wrapped
 * ICylinder is deleted and SimpleCyilinderTableItem otherwise. Every other item type leaves the
 * style null. Styles come from the IStyleService resolved in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Services.UI;
using Interfaces.UI.CylinderList;
using Telerik.Windows.Controls.GridView;
using Types.CylinderList;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.KeyList
{
   public class CylinderListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public CylinderListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      public override Style SelectStyle(object item, DependencyObject container)
      {
         GridViewRow row = (GridViewRow) container;           
         // The item type and the list item both come from the GridViewRow's Item. This throws if
         // the container isn't a GridViewRow or its Item isn't an ICylinderListItem.
         CylinderListItemType itemType = ((ICylinderListItem)((GridViewRow)container).Item).ItemType;
         ICylinderListItem listItem = (ICylinderListItem)((GridViewRow)container).Item;
         Style style = null;

         switch (itemType)
         {
            case CylinderListItemType.Chamber:
            case CylinderListItemType.Cylinder:
               // Chamber items also go through this ICylinder cast, so their Item must implement
               // ICylinder as well.
               if (((ICylinder)listItem.Item).Deleted)
                  style = (Style)StyleService.GetStyle<object>(StyleType.Local_Deleted_PD);
               else
                  style = (Style)StyleService.GetStyle<object>(StyleType.SimpleCyilinderTableItem);
                           
               break;
         }

         return style;
      }
   }
}
