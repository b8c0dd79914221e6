using Interfaces.Services.ApplicationContext;
using Types.Services.Users.UserRights;

namespace ContextOptionsService.UserAuthorization
{
    /// <summary>
    /// Authorizations of the current user, read from the application context; the factories of
    /// the installation list and the administration menu share one.
    /// </summary>
    public class UserAuthorizationFactory
    {
        private readonly IApplicationContextService _applicationContextService;

        public UserAuthorizationFactory(IApplicationContextService applicationContextService)
        {
            _applicationContextService = applicationContextService;
        }

        /// <summary>
        /// Whether the user who signed in holds the right, as the rights read at sign-in say.
        /// </summary>
        public bool IsCurrentUserAuthorized(UserRightItemType right) => _applicationContextService.User.UserRights.HasRight(right);
    }
}
