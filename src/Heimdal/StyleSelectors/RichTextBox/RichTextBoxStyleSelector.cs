using System.Windows;
using System.Windows.Controls;

using Controls.RichTextBoxes;
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using Types.Services.Customization.Styles;
       
namespace Heimdal.StyleSelectors.RichTextBox
{
   /// <summary>
   /// Class to select a style for our rich text box dependent on state.
   /// </summary>
   public class RichTextBoxStyleSelector : StyleSelector
   {
      private IStyleService _StyleService;

      /// <summary>
      /// Default Construktor.
      /// </summary>
      /// <param name="classFactory">Class Factory</param>
      public RichTextBoxStyleSelector(IClassFactory classFactory)
      {
         _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
      }

      private IStyleService StyleService { get { return _StyleService; } }

      /// <summary>
      /// Selects a style dependent on the application states.
      /// </summary>
      /// <param name="item">The datacontext of the rich text box.</param>
      /// <param name="container">The rich text box.</param>
      /// <returns>The Style to use.</returns>
      public override Style SelectStyle(object item, DependencyObject container)
      {         
         // The item is cast to A2RichTextBox, so this selector expects the rich text box itself as
         // its data item; any other type throws an InvalidCastException.
         var RichTextBox = (A2RichTextBox)item;
         // Persistent edit wins over read-only: a box that is both read-only and in persistent
         // edit mode gets the persistent edit style, and only a plain read-only box gets the
         // read-only style.
         if (RichTextBox.IsReadOnly && !RichTextBox.PersistentEdit)                                         
            return (Style)StyleService.GetStyle<object>(StyleType.A2RichTextBox_ReadOnly);                     
         else if (RichTextBox.PersistentEdit)         
            return (Style)StyleService.GetStyle<object>(StyleType.A2RichTextBox_PersistentEditMode);         
         else         
            return (Style)StyleService.GetStyle<object>(StyleType.A2RichTextBox_Edit);         
      }
   }
}
