/*
 * Creates the username validation policy and the parts of a user-rights tree: root, boolean and
 * group items, and the collections for items and their children.
 */
using Interfaces.Security;
using Interfaces.Services.Users;
using Types.Services.Users.UserRights;

namespace Interfaces.ClassFactory.Services
{
    public interface IClassFactoryServicesUsers
    {
        IUsernameValidationPolicy GenerateUsernameValidationPolicy();

        IUserRightItem GenerateUserRightRootItem(UserRightItemType type, string name, string description);
        /// <summary>
        /// Only the boolean item takes both visible and allowed. The group item takes visible
        /// alone, and the root item takes neither.
        /// </summary>
        IUserRightItem GenerateUserRightBooleanItem(UserRightItemType type, string name, string description, bool visible, bool allowed);
        IUserRightItem GenerateUserRightItemGroupItem(UserRightItemType type, string name, string description, bool visible);

        IUserRightItems GenerateUserRightItems();
        IUserRightChildItems GenerateUserRightChildItems();
    }
}
