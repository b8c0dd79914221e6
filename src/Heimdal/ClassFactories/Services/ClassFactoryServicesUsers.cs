/*
 * Builds the user-rights tree objects (root, group and boolean items, item collections and
 * child-item collections) and supplies the username validation policy. The three item constructors
 * each receive this factory instance as their first argument. The item collection instead receives
 * the general class factory resolved from the IoC container. The validation policy also comes from
 * the container, so its concrete type is set by what the container has registered.
 */
using Heimdal.SecurityServices.UsersServices.UserRights;
using Heimdal.SecurityServices.UsersServices.UserRights.Items;

using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Services;
using Interfaces.Security;
using Interfaces.Services.Users;

using IoCContainer;

using Types.Services.Users.UserRights;

namespace Heimdal.ClassFactories.Services
{
    public class ClassFactoryServicesUsers : IClassFactoryServicesUsers
    {

        public ClassFactoryServicesUsers()
        {

        }

        public IUsernameValidationPolicy GenerateUsernameValidationPolicy()
        {
            // Nothing is constructed here; the container picks the concrete policy type.
            IUsernameValidationPolicy UsernameValidationPolicy = IoC.Resolve<IUsernameValidationPolicy>();
            return UsernameValidationPolicy;
        }

        #region UserRights

        public IUserRightItem GenerateUserRightRootItem(UserRightItemType type, string name, string description)
        {
            // The item is handed this services factory, not the general class factory.
            IUserRightItem UserRightItem = new UserRightRootItem(this, type, name, description);
            return UserRightItem;
        }

        public IUserRightItem GenerateUserRightItemGroupItem(UserRightItemType type, string name, string description, bool visible)
        {
            IUserRightItem UserRightItem = new UserRightItemGroupItem(this, type, name, description, visible);
            return UserRightItem;
        }

        public IUserRightItem GenerateUserRightBooleanItem(UserRightItemType type, string name, string description, bool visible, bool allowed)
        {
            IUserRightItem UserRightItem = new UserRightBooleanItem(this, type, name, description, visible, allowed);
            return UserRightItem;
        }

        public IUserRightItems GenerateUserRightItems()
        {
            // Unlike the item methods, this passes the general class factory taken from the
            // container rather than this object.
            IUserRightItems UserRightItems = new UserRightItems(IoC.Resolve<IClassFactory>());
            return UserRightItems;
        }

        public IUserRightChildItems GenerateUserRightChildItems()
        {
            IUserRightChildItems UserRightChildItems = new UserRightChildItems();
            return UserRightChildItems;
        }

        #endregion
    }
}
