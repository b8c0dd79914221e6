/*
 * Resolves an ICellStyleService through the class factory's service manager once, when
 * constructed, and keeps it in a field read through a private property. No SelectStyle override
 * exists, so the inherited WPF StyleSelector returns null for every item.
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
   public class ElectronicProductListCellStyleSelector : StyleSelector
   {
      private ICellStyleService _CellStyleService;

      public ElectronicProductListCellStyleSelector(IClassFactory classFactory)
      {
         _CellStyleService = classFactory.Managers.ServiceManager().GetService<ICellStyleService>();
      }

      private ICellStyleService CellStyleService { get { return _CellStyleService; } }
   }
}
