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
    }
}
