using Interfaces.Services.ApplicationContext;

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
    }
}
