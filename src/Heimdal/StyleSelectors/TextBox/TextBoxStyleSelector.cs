/*
 * Picks the style for a TextBoxMultiTemplate item from its state flags, checking them in a fixed
 * priority order and returning the first match from the style service resolved at construction.
 * Disabled beats every other flag, viewer modes beat the editing modes, and the plain
 * TextBoxMultiTemplate style is the fallback when no flag applies.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Controls.Boxes;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.TextBox
{
    public class TextBoxStyleSelector : StyleSelector
    {
        private IStyleService _StyleService;

        public TextBoxStyleSelector(IClassFactory classFactory)
        {
            _StyleService = classFactory.Managers.ServiceManager().GetService<IStyleService>();
        }

        private IStyleService StyleService
        {
            get
            {
                return _StyleService;
            }
        }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            // The item must be a non-null TextBoxMultiTemplate; any other object makes this cast
            // throw, and a null item throws on the IsEnabled read below.
            TextBoxMultiTemplate itemNumber = (TextBoxMultiTemplate)item;

            // Each lookup ends with as Style, so a service result that is not a Style yields null
            // rather than an exception.
            if (!itemNumber.IsEnabled)
                 return StyleService.GetStyle<object>(StyleType.TextBoxMultiTemplateDisabled) as Style; 

            if (itemNumber.ViewerModeRight)
                return StyleService.GetStyle<object>(StyleType.TextBoxMultiTemplateViewerModeRight) as Style;

            if (itemNumber.ViewerMode && !itemNumber.ViewerModeRight)
                return StyleService.GetStyle<object>(StyleType.TextBoxMultiTemplateViewerMode) as Style;

            if (itemNumber.PartiallyEditable)
                return StyleService.GetStyle<object>(StyleType.TextBoxMultiTemplatePartiallyEditable) as Style;

            // Read-only gives way to PersistentEdit: an enabled, non-viewer item with IsReadOnly
            // and PersistentEdit both true skips this branch and, with PersistentEditCenter false,
            // ends up with the PersistentEdit style.
            if (itemNumber.IsReadOnly && !itemNumber.PersistentEdit)
                return StyleService.GetStyle<object>(StyleType.TextBoxMultiTemplateReadOnly) as Style;

            if (itemNumber.PersistentEditCenter)
                return StyleService.GetStyle<object>(StyleType.TextBoxMultiTemplatePersistentEditCenter) as Style;

            if (itemNumber.PersistentEdit && !itemNumber.PersistentEditCenter)
                return StyleService.GetStyle<object>(StyleType.TextBoxMultiTemplatePersistentEdit) as Style;

            return StyleService.GetStyle<object>(StyleType.TextBoxMultiTemplate) as Style;
        }
    }
}
