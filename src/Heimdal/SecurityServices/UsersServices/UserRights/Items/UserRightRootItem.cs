using Interfaces.ClassFactory.Services;
using Types.Services.Users.UserRights;

namespace Heimdal.SecurityServices.UsersServices.UserRights.Items
{
    public class UserRightRootItem : UserRightItemBase
    {
        public UserRightRootItem(IClassFactoryServicesUsers classFactory, UserRightItemType type, string name, string description)
            : base(classFactory, type, UserRightItemMode.ItemGroup, name, description, true)
        {
        }
    }
}
