/*
 * Gives every row of a Telerik grid the same PDListCKeyCylinderItem style, taken from the
 * IStyleService resolved once in the constructor. The row's data plays no part in the choice.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.UI;
using Telerik.Windows.Controls.GridView;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.CKeyList
{
   public class CKeyListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public CKeyListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      /// <summary>
      /// The container must be a GridViewRow, because the cast and the lookups of its grid and row
      /// index throw for anything else, including null.
      /// </summary>
      public override Style SelectStyle(object item, DependencyObject container)
      {
         GridViewRow row = (GridViewRow)container;
         var gridView = row.GridViewDataControl;
         int index = gridView.ItemContainerGenerator.IndexFromContainer(row);

         
         return (Style)StyleService.GetStyle<object>(StyleType.PDListCKeyCylinderItem);
      }
   }
}
