using Types.Services.Users.UserRights;

namespace ContextOptionsService.UserAuthorization
{
    /// <summary>
    /// Authorizations of the current user for the installation list.
    /// </summary>
    public class InstallationListUserAuthorizationFactory
    {
        private readonly UserAuthorizationFactory _userAuthorizationFactory;

        public InstallationListUserAuthorizationFactory(UserAuthorizationFactory userAuthorizationFactory)
        {
            _userAuthorizationFactory = userAuthorizationFactory;
        }

        /// <summary>
        /// Whether the user who signed in lists every installation.
        /// </summary>
        public bool IsCurrentUserAuthorized() => _userAuthorizationFactory.IsCurrentUserAuthorized(UserRightItemType.Installations);
    }
}
