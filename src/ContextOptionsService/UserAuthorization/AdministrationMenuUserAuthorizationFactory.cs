using Types.Services.Users.UserRights;

namespace ContextOptionsService.UserAuthorization
{
    /// <summary>
    /// Authorizations of the current user for the administration menu.
    /// </summary>
    public class AdministrationMenuUserAuthorizationFactory
    {
        private readonly UserAuthorizationFactory _userAuthorizationFactory;

        public AdministrationMenuUserAuthorizationFactory(UserAuthorizationFactory userAuthorizationFactory)
        {
            _userAuthorizationFactory = userAuthorizationFactory;
        }

        /// <summary>
        /// Whether the user who signed in is offered the administration menu.
        /// </summary>
        public bool IsCurrentUserAuthorized() => _userAuthorizationFactory.IsCurrentUserAuthorized(UserRightItemType.Installations);
    }
}
