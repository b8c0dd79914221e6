using ContextOptionsService.UserAuthorization;
using Interfaces.ClassFactory;
using ViewModels.Base;

namespace Alvelio.ViewModels
{
    /// <summary>
    /// View model of the main window; the window tells it whether it is maximized.
    /// </summary>
    public class VMMain_CLIQExpressDesktop : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly InstallationListUserAuthorizationFactory _installationListUserAuthorizationFactory;
        private readonly AdministrationMenuUserAuthorizationFactory _administrationMenuUserAuthorizationFactory;
        private bool _maximized;

        public VMMain_CLIQExpressDesktop(IClassFactory classFactory,
                                         InstallationListUserAuthorizationFactory installationListUserAuthorizationFactory,
                                         AdministrationMenuUserAuthorizationFactory administrationMenuUserAuthorizationFactory)
        {
            _classFactory = classFactory;
            _installationListUserAuthorizationFactory = installationListUserAuthorizationFactory;
            _administrationMenuUserAuthorizationFactory = administrationMenuUserAuthorizationFactory;
        }

        public bool Maximized
        {
            get => _maximized;
            set
            {
                _maximized = value;
                Changed(nameof(Maximized));
            }
        }
    }
}
