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
    }
}
