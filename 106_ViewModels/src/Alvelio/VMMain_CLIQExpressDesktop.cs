using System.Collections.ObjectModel;
using System.Linq;
using Commands;
using ContextOptionsService.UserAuthorization;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Functionality;
using MessagesManager.Messages.UserAuthentication;
using MessagesManager.Messages.ViewManager;
using Types.Views;
using ViewModels.Base;

namespace Alvelio.ViewModels
{
    /// <summary>
    /// View model of the main window; the window tells it whether it is maximized. Once a user
    /// signs in it lists the installations the user may work on, and the one chosen becomes the
    /// current installation of the application context, with its rights.
    /// </summary>
    public class VMMain_CLIQExpressDesktop : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly InstallationListUserAuthorizationFactory _installationListUserAuthorizationFactory;
        private readonly AdministrationMenuUserAuthorizationFactory _administrationMenuUserAuthorizationFactory;
        private bool _maximized;
        private IInstallation _selectedInstallation;

        public VMMain_CLIQExpressDesktop(IClassFactory classFactory,
                                         InstallationListUserAuthorizationFactory installationListUserAuthorizationFactory,
                                         AdministrationMenuUserAuthorizationFactory administrationMenuUserAuthorizationFactory)
        {
            _classFactory = classFactory;
            _installationListUserAuthorizationFactory = installationListUserAuthorizationFactory;
            _administrationMenuUserAuthorizationFactory = administrationMenuUserAuthorizationFactory;

            SignInCommand = RelayCommand.CreateFrom(() => classFactory.Managers.ActionManager().UserAuthenticationActions.ShowLogin());
            RevokeSessionCommand = RelayCommand.CreateFrom(() => classFactory.Managers.MessageManager().Send(new OpenViewMessage(ViewType.RevokeSessionAskUserName)));
            classFactory.Managers.MessageManager().Subscribe<UserAuthenticatedMessage>(OnUserAuthenticated);
        }

        private IApplicationContextService Context => _classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();

        public bool Maximized
        {
            get => _maximized;
            set
            {
                _maximized = value;
                Changed(nameof(Maximized));
            }
        }

        public RelayCommand SignInCommand { get; }

        public RelayCommand RevokeSessionCommand { get; }

        /// <summary>
        /// The installation of the user who signed in.
        /// </summary>
        public ObservableCollection<IInstallation> Installations { get; } = new ObservableCollection<IInstallation>();

        /// <summary>
        /// Every installation, for a user who holds the installation list right.
        /// </summary>
        public ObservableCollection<IInstallation> InstallationList { get; } = new ObservableCollection<IInstallation>();

        public bool IsAdministrationMenuAuthorized { get; private set; }

        public IInstallation SelectedInstallation
        {
            get => _selectedInstallation;
            set
            {
                _selectedInstallation = value;
                Changed(nameof(SelectedInstallation));
                if (value != null)
                    SetCurrentInstallation(value);
            }
        }

        /// <summary>
        /// A sign-in again (a session renewed) keeps the installation chosen when the user may
        /// still list it.
        /// </summary>
        private void OnUserAuthenticated(UserAuthenticatedMessage message)
        {
            var own = Context.User.AuthenticatedUser.Installation;
            Installations.Clear();
            Installations.Add(own);
            InstallationList.Clear();
            if (_installationListUserAuthorizationFactory.IsCurrentUserAuthorized())
            {
                // The range (1-based, inclusive) answers the total with its first installation.
                var installations = _classFactory.Managers.ServiceManager().GetService<IInstallationService>();
                installations.GetInstallationsRange(1, installations.GetInstallationsRange(1, 1).TotalInstallations).Installations.ForEach(InstallationList.Add);
            }

            IsAdministrationMenuAuthorized = _administrationMenuUserAuthorizationFactory.IsCurrentUserAuthorized();
            Changed(nameof(IsAdministrationMenuAuthorized));
            var current = Context.Installation.CurrentInstallation;
            SelectedInstallation = InstallationList.FirstOrDefault(i => i.ID == current?.ID) ?? own;
        }

        private void SetCurrentInstallation(IInstallation installation)
        {
            var rightsService = _classFactory.Managers.ServiceManager().GetService<IInstallationRightsService>();
            var rights = rightsService.GetInstallationRightsByID(installation.ID);
            rightsService.LoadInstallationRights(rights);
            Context.Installation.CurrentInstallationRights = rights;
            Context.Installation.CurrentInstallation = installation;
        }

        protected override void Dispose(bool disposing)
        {
            _classFactory.Managers.MessageManager().Unsubscribe<UserAuthenticatedMessage>(OnUserAuthenticated);
        }
    }
}
