/*
 * Telerik grid row style selector that resolves the style service at construction but, when asked
 * for a style, returns null for every row, so this selector itself supplies no row style.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Heimdal.StyleSelectors.SystemList
{
    public class SystemListStyleSelector : StyleSelector
    {
        private IStyleService _StyleService;

        public SystemListStyleSelector(IClassFactory classFactory)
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
            // The direct cast throws InvalidCastException if the container is not a GridViewRow,
            // so this selector must only be attached to grid view rows.
            var row = (GridViewRow)container;

            return null;                 
        }
    }
}
