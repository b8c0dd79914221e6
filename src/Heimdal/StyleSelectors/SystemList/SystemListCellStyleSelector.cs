/*
 * Resolves the cell style service once, at construction, from the class factory's service manager
 * and keeps it behind a private read-only property; SelectStyle is not overridden, so the base
 * StyleSelector makes the style choice.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;

namespace Heimdal.StyleSelectors.SystemList
{
    public class SystemListCellStyleSelector : StyleSelector
    {
        private ICellStyleService _CellStyleService;

        public SystemListCellStyleSelector(IClassFactory classFactory)
        {
            _CellStyleService = classFactory.Managers.ServiceManager().GetService<ICellStyleService>();
        }

        private ICellStyleService CellStyleService
        {
            get
            {
                return _CellStyleService;
            }
        }
    }
}
