using System.Windows.Controls;

namespace Heimdal.StyleSelectors.AAKeyList
{
   /// <summary>
   /// Row style selector for the AA key list: no row style of its own is defined, so every row
   /// keeps the grid's style.
   /// </summary>
   public class AAKeyListStyleSelector : StyleSelector
   {
   }
}
