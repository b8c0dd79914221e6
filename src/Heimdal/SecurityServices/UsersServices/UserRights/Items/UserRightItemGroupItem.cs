using Interfaces.ClassFactory.Services;
using Types.Services.Users.UserRights;

namespace Heimdal.SecurityServices.UsersServices.UserRights.Items
{
    public class UserRightItemGroupItem : UserRightItemBase
    {
        public UserRightItemGroupItem(IClassFactoryServicesUsers classFactory, UserRightItemType type, string name, string description, bool visible)
            : base(classFactory, type, UserRightItemMode.ItemGroup, name, description, visible)
        {
        }
    }
}
