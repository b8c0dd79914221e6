/*
 * Picks a one-level style from the SystemType of the list item's System. Local and XML electronic
 * padlocks get the padlock style, and every other system type, cylinders included, gets the
 * electronic cylinder style. Styles come from the IStyleService resolved at construction.
 */
using System.Windows;
using System.Windows.Controls;

using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Interfaces.UI.KeyList;
using Telerik.Windows.Controls.GridView;
using Types.Entities.Systems;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.KeyList
{
   public class SimpleKeyListStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      public SimpleKeyListStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      public override Style SelectStyle(object item, DependencyObject container)
      {
         // Unlike the grid-row selectors, this one casts the item argument itself, so the
         // container is never used. The item must be an IKeyListItem with a non-null System.
         IKeyListItem listItem = (IKeyListItem)item;
      
         switch (listItem.System.SystemType)
         {            
            case SystemType.LocalElectronicCylinder:
            case SystemType.XmlElectronicCylinder:
               return (Style)StyleService.GetStyle<object>(StyleType.ElectronicCylinderOneLevelStyle);                  
            case SystemType.LocalElectronicPadlock:
            case SystemType.XmlElectronicPadlock:
               return (Style)StyleService.GetStyle<object>(StyleType.ElectronicPadlockOneLevelStyle);                     
            // The default repeats the cylinder style, so an unknown system type still yields a
            // style rather than null.
            default:
               return (Style)StyleService.GetStyle<object>(StyleType.ElectronicCylinderOneLevelStyle);
         }
      }
   }
}
