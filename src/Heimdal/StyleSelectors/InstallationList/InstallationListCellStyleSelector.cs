/*
 * Gets an ICellStyleService from the service manager when constructed and keeps it in a private
 * field with a read-only private property. With SelectStyle not overridden, the WPF base returns
 * null for each item.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services.UI;
using Interfaces.UI.CylinderList;
using Telerik.Windows.Controls.GridView;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.InstallationList
{
   public class InstallationListCellStyleSelector : StyleSelector
   {
      private ICellStyleService _CellStyleService;

      public InstallationListCellStyleSelector(IClassFactory classFactory)
      {
         _CellStyleService = classFactory.Managers.ServiceManager().GetService<ICellStyleService>();
      }

      private ICellStyleService CellStyleService { get { return _CellStyleService; } }
   }
}
