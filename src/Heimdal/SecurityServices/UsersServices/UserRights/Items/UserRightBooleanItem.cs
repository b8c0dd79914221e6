using Interfaces.ClassFactory.Services;
using Types.Services.Users.UserRights;

namespace Heimdal.SecurityServices.UsersServices.UserRights.Items
{
    /// <summary>
    /// A right that is granted or not: the only kind the rights' raw data stores.
    /// </summary>
    public class UserRightBooleanItem : UserRightItemBase
    {
        private bool _allowed;

        public UserRightBooleanItem(IClassFactoryServicesUsers classFactory, UserRightItemType type, string name, string description, bool visible, bool allowed)
            : base(classFactory, type, UserRightItemMode.InstantiatedRightItem, name, description, visible)
        {
            _allowed = allowed;
        }

        public override bool Allowed() => _allowed;

        public override void Allow() => _allowed = true;
    }
}
