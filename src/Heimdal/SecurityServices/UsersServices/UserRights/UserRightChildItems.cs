using System.Collections.Generic;
using Interfaces.Services.Users;

namespace Heimdal.SecurityServices.UsersServices.UserRights
{
    public class UserRightChildItems : List<IUserRightItem>, IUserRightChildItems
    {
        public IUserRightItem AddUserRight(IUserRightItem newItem)
        {
            Add(newItem);
            return newItem;
        }
    }
}
