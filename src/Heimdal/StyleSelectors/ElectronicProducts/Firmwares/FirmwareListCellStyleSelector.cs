/*
 * Obtains an ICellStyleService from the service manager in the constructor and exposes it only
 * through a private property. SelectStyle is left to the WPF StyleSelector base, which returns
 * null for any item passed in.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services.UI;
using Interfaces.UI.ElectronicProducts.Firmwares;
using Telerik.Windows.Controls.GridView;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.ElectronicProducts.Firmwares
{
   public class FirmwareListCellStyleSelector : StyleSelector
   {
      private ICellStyleService _CellStyleService;

      public FirmwareListCellStyleSelector(IClassFactory classFactory)
      {
         _CellStyleService = classFactory.Managers.ServiceManager().GetService<ICellStyleService>();
      }

      private ICellStyleService CellStyleService { get { return _CellStyleService; } }
   }
}
