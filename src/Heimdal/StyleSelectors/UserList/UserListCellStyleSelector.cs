/*
 * Gets the cell style service from the class factory's service manager in the constructor and
 * exposes it only through a private getter; with no SelectStyle override, the inherited
 * StyleSelector behaviour decides the cell style.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Heimdal.StyleSelectors.UserList
{
    public class UserListCellStyleSelector : StyleSelector
    {
        private ICellStyleService _CellStyleService;

        public UserListCellStyleSelector(IClassFactory classFactory)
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
