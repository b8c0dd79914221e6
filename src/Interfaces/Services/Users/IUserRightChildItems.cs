using Interfaces.Commands;
using Types.Services.Users.UserRights;

namespace Interfaces.Services.Users
{
    /// <summary>
    /// Child container that receives added rights.
    /// </summary>
    public interface IUserRightChildItems
    {
        IUserRightItem AddUserRight(IUserRightItem newItem);
    }
}
