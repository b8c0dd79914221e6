/*
 * Chooses a Telerik grid row style for the user list from the user's type, looking styles up in
 * the style service resolved at construction.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.UI;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Types.Entities.Users;
using Types.Services.Customization.Styles;

namespace Heimdal.StyleSelectors.UserList
{
    public class UserListStyleSelector : StyleSelector
    {
        private IStyleService _StyleService;

        public UserListStyleSelector(IClassFactory classFactory)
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
            var row = (GridViewRow)container;
            // The container must be a GridViewRow whose Item is an IUser; either cast throws
            // otherwise, and a null Item throws when UserType is read.
            var user = (Interfaces.Entities.Installation.IUser)row.Item;

            switch (user.UserType)
            {
                // Locked and Expired users share the inactive-row style; every other user type
                // falls to the default case and gets the normal row style.
                case UserType.Locked:
                    return StyleService.GetStyle<object>(StyleType.UserListInactiveUserRow) as Style;
                case UserType.Expired:
                    return StyleService.GetStyle<object>(StyleType.UserListInactiveUserRow) as Style;
                default:
                    return StyleService.GetStyle<object>(StyleType.UserListRow) as Style;
            }
        }
    }
}
