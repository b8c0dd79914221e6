using Types.Services.Users.UserRights;
using Utilities;

namespace ContextOptionsService.UserAuthorization
{
    /// <summary>
    /// Whether the user who signed in may create or change, or delete, electronic product mapping
    /// rules, by the user's rights.
    /// </summary>
    public class ElectronicProductUserAuthorizationFactory
    {
        private readonly UserAuthorizationFactory _userAuthorizationFactory;

        public ElectronicProductUserAuthorizationFactory(UserAuthorizationFactory userAuthorizationFactory)
        {
            _userAuthorizationFactory = userAuthorizationFactory;
        }

        public UserRightAuthorization CreateForMappingCreationOrModification() => new UserRightAuthorization(UserRightItemType.ElectronicProducts_CreateModifyMappingRules);

        public UserRightAuthorization CreateForMappingDeletion() => new UserRightAuthorization(UserRightItemType.ElectronicProducts_DeleteMappingRules);
    }

    /// <summary>
    /// One user right of the user who signed in.
    /// </summary>
    public class UserRightAuthorization
    {
        private readonly UserRightItemType _right;

        public UserRightAuthorization(UserRightItemType right)
        {
            _right = right;
        }

        public bool IsCurrentUserAuthorized() => UserRightsUtils.CanPerformAction(_right, false);
    }
}
